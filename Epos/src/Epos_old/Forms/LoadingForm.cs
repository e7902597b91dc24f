/*
 * Shows a maximized waiting screen while one named request runs, then reports the outcome through
 * DialogResult and public result fields. The constructor passes a function name and an argument to
 * InitFunc. InitFunc sets the title and starts the matching call, either by BeginInvoke on a
 * private delegate around a DAL or Biz method or through ReportBiz with a web-service callback.
 * For the delegate calls, the Finish methods treat IntResult 1 as failure and 2 as success with a
 * JSON payload. Most callbacks pass through OnUi so they run on the form's UI thread. A one-second
 * timer also sets DialogResult to OK after about sixteen ticks, whatever the request state.
 */
namespace Epos_old.Forms
{
    using Epos.DAL.Bean;
    using Epos.DAL.Biz;
    using Epos.DAL.Common;
    using Epos.DAL.Dao;
    using Epos.DAL.Model;
    using GUI;
    using Epos_Resource;
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class LoadingForm : Form
    {
        private int _loadStatus;
        /// <summary>
        /// Result fields are filled only when a request succeeds, just before DialogResult becomes
        /// OK, so a caller should read them only after an OK result.
        /// </summary>
        public System.Collections.Generic.List<BillPosModel> Bills;
        public ShopModel Shop;
        public ShopRegisterModel ShopRegister;
        public CouponDownResultModel CouponDownResultM;
        public bool UseCouponResult;
        /// <summary>
        /// Kept in fields so the matching Finish callbacks can call EndInvoke; the coupon and
        /// add-service calls carry their delegate in AsyncState instead.
        /// </summary>
        private DlDownloadBills _dlDownloadBills;
        private DlDownloadShopStatus _dlDownloadShopStatus;
        private DlDownloadShopRegisterStatus _dlDownloadShopRegisterStatus;
        /// <summary>
        /// Outputs of the report-service requests, set by the Finish methods only on success.
        /// </summary>
        public bool _adminLoginStatu;
        public DataTable _businessList;
        public BusinessReportModel _businessReportModel;
        /// <summary>
        /// Tick counter for timer1, reset to 1 in LoadingForm_Load.
        /// </summary>
        private int _timeOut;
        /// <summary>
        /// Only the four-argument constructor sets these, so with the two-argument constructor
        /// Report admin login sends nulls.
        /// </summary>
        private string _email;
        private string _password;
        private System.ComponentModel.IContainer components;
        private PictureBox pbxTitle;
        private PictureBox pbxLoading;
        private Label lblMessage;
        private Button btnCancel;
        private Label lblTitle;
        private Timer timer1;

        /// <summary>
        /// Holds the last IntResult; the setter hides the loading image on 1 (failure) and never
        /// shows it again for other values.
        /// </summary>
        public int LoadStatus
        {
            get
            {
                return this._loadStatus;
            }
            set
            {
                this._loadStatus = value;
                if (this._loadStatus == 1)
                {
                    this.pbxLoading.Visible = false;
                }
            }
        }

        /// <summary>
        /// Write-only: "Timeout" shows the ConnectTimeout resource text, and every other value,
        /// null included, shows ConnectFailure.
        /// </summary>
        public string Reason
        {
            set
            {
                if (value != null)
                {
                    if (value == "Timeout")
                    {
                        this.lblMessage.Text = Epos_Resource.GetResource.GetNamebyKey("ConnectTimeout");
                        return;
                    }
                    if (value == "ConnectFailure")
                    {
                        this.lblMessage.Text = Epos_Resource.GetResource.GetNamebyKey("ConnectFailure");
                        return;
                    }
                }
                this.lblMessage.Text = Epos_Resource.GetResource.GetNamebyKey("ConnectFailure");
            }
        }

        /// <summary>
        /// Report web-service proxy whose End methods complete the report requests.
        /// </summary>
        private ReportWebService Rws = new ReportWebService();

        public LoadingForm(string func, object data)
        {
            this.InitializeComponent();
            this.InitFunc(func, data);
        }

        /// <summary>
        /// Sets the proxy Url before InitFunc starts any request: the configured value from
        /// LocalBean.Gc(106, "TextFlag"), or a fixed address when that value is DBNull.
        /// </summary>
        public LoadingForm(string func, object data, string email, string password)
        {
            this.Rws.Url = LocalBean.Gc(106, "TextFlag").Equals(DBNull.Value) ? "http://www.backoffice-reports.example/backoffice/reportwebservice.asmx" : LocalBean.Gc(106, "TextFlag").ToString();
            this.InitializeComponent();
            this._email = email;
            this._password = password;
            this.InitFunc(func, data);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it without waiting for
            // the running request.
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitFunc(string func, object data)
        {
            this.lblMessage.Text = "";
            this.pbxLoading.Image = (System.Drawing.Image)GetResource.GetPic("loading");
            // Alpha is 0, so the button's back color is fully transparent over its background
            // image.
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 230, 230, 230);
            // An unknown name starts nothing and leaves the message empty; the form stays until
            // Cancel or the timer closes it.
            switch (func)
            {
                default:
                    return;
                case "Download Bills":
                    this.lblTitle.Text = "Downloading Shop Bills";
                    this._dlDownloadBills = new DlDownloadBills(InvoiceDao.GetBills);
                    var callback1 = this.OnUi(this.FinishDownloadBills);
                    // BeginInvoke runs GetBills on a thread-pool thread; OnUi routes the
                    // completion back to the UI context.
                    this._dlDownloadBills.BeginInvoke(Common.ShopId, callback1, null);
                    return;
                case "Download Shop Status":
                    this.lblTitle.Text = "Downloading Shop Status";
                    this._dlDownloadShopStatus = new DlDownloadShopStatus(ShopDao.GetShopStatus);
                    // Here the callback is the bare Finish method, not wrapped by OnUi.
                    var callback2 = new AsyncCallback(this.FinishDownloadShopStatus);
                    this._dlDownloadShopStatus.BeginInvoke(Common.ShopId, callback2, null);
                    return;
                case "Load SystemForm":
                    // No request is started; the form only shows the title and Cancel.
                    this.lblTitle.Text = func;
                    this.btnCancel.Visible = true;
                    return;
                case "Download Coupons":
                    this.lblTitle.Text = "Downloading Coupons";
                    var cpiM = (CouponInquireModel)data;
                    var dl1 = new DlDownloadCoupons(MarketingBiz.GetCouponPos);
                    var callback3 = this.OnUi(this.FinishDownloadCoupons);
                    // The delegate is passed as the async state so FinishDownloadCoupons can
                    // recover it for EndInvoke.
                    dl1.BeginInvoke(cpiM, callback3, dl1);
                    return;
                case "Use Coupon":
                    this.lblTitle.Text = "Redeeming Coupon";
                    var cpdM = (CouponDownModel)data;
                    var dl2 = new DlUseCoupon(MarketingBiz.UseCouponFromPos);
                    var callback4 = this.OnUi(this.FinishUseCoupon);
                    dl2.BeginInvoke(cpdM, callback4, dl2);
                    return;
                case "Download Shop Register Status":
                    this.lblTitle.Text = "Downloading Shop Register Status";
                    this._dlDownloadShopRegisterStatus = new DlDownloadShopRegisterStatus(ShopDao.GetShopRegisterStatus);
                    var callback5 = new AsyncCallback(this.FinishDownloadShopRegisterStatus);
                    this._dlDownloadShopRegisterStatus.BeginInvoke(Common.ShopId, callback5, null);
                    return;
                case "Download AddService":
                    this.lblTitle.Text = "Downloading Add Service";
                    var dl3 = new DlDownloadAddService(MarketingDao.GetAddService);
                    dl3.BeginInvoke(Common.ShopId, this.OnUi(this.FinishGetAddService), dl3);
                    return;
                case "Report admin login":
                    this.lblTitle.Text = "Report admin login";
                    var callback6 = this.OnUi(this.FinishReportAdminLogin);
                    ReportBiz.ReportAdminLogin(this._email, this._password, callback6);
                    return;
                case "Report get business":
                    this.lblTitle.Text = "Report get business";
                    // Convert.ToDateTime turns null into DateTime.MinValue, and a non-date string
                    // throws FormatException here, inside the constructor.
                    ReportBiz.GetBusinessId(Convert.ToDateTime(data), this.OnUi(this.FinishGetBusinessId));
                    return;
                case "Get business report data":
                    this.lblTitle.Text = "Get business report data";
                    // A null data argument throws NullReferenceException at ToString.
                    ReportBiz.GetBusinessReportData(data.ToString(), this.OnUi(this.FinishGetBusinessReportData));
                    return;
            }
        }

        private void FinishDownloadBills(IAsyncResult ar)
        {
            // EndInvoke rethrows any exception raised by GetBills on the worker thread.
            var requestResult = this._dlDownloadBills.EndInvoke(ar);
            // Status 1 leaves the form open with a message; any value other than 1 or 2 changes
            // nothing and the form waits for Cancel or the timer.
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                this.Bills = JsonConvert.DeserializeObject<System.Collections.Generic.List<BillPosModel>>(requestResult.StrResult);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void FinishDownloadShopStatus(IAsyncResult ar)
        {
            var requestResult = this._dlDownloadShopStatus.EndInvoke(ar);
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                this.Shop = JsonConvert.DeserializeObject<ShopModel>(requestResult.StrResult);
                // The shop is passed to ShopBiz.UpdateShopStatus before the dialog closes.
                ShopBiz.UpdateShopStatus(this.Shop);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void FinishDownloadShopRegisterStatus(IAsyncResult ar)
        {
            var requestResult = this._dlDownloadShopRegisterStatus.EndInvoke(ar);
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                this.ShopRegister = JsonConvert.DeserializeObject<ShopRegisterModel>(requestResult.StrResult);
                ShopBiz.GetShopRegisterStatus(this.ShopRegister);
                this.DialogResult = DialogResult.OK;
            }
        }


        private void FinishDownloadCoupons(IAsyncResult ar)
        {
            var dl1 = (DlDownloadCoupons)ar.AsyncState;
            var requestResult = dl1.EndInvoke(ar);
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                try
                {
                    // A payload of "null" deserializes to null, so reading CpList throws and the
                    // catch below handles it.
                    this.CouponDownResultM = JsonConvert.DeserializeObject<CouponDownResultModel>(requestResult.StrResult);

                    if (this.CouponDownResultM.CpList != null)
                    {
                        foreach (CouponDownModel cpdM in this.CouponDownResultM.CpList)
                        {
                            // ToLocalTime shifts Utc or Unspecified values by the machine's
                            // offset; for example, 10:00 Utc becomes 12:00 at UTC+2, while Local
                            // values stay as they are.
                            cpdM.StartDate = cpdM.StartDate.ToLocalTime();
                            cpdM.EndDate = cpdM.EndDate.ToLocalTime();

                        }
                    }

                }
                catch (Exception)
                {
                    // Any failure still closes with OK, but the result carries Re = 0, so callers
                    // must check Re rather than DialogResult.
                    this.CouponDownResultM = new CouponDownResultModel()
                    { Re = 0 };
                }
                this.DialogResult = DialogResult.OK;
            }
        }
        private void FinishUseCoupon(IAsyncResult ar)
        {
            var dl1 = (DlUseCoupon)ar.AsyncState;
            var requestResult = dl1.EndInvoke(ar);
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                // True only for the exact string "1"; "true", " 1" or null all give false.
                this.UseCouponResult = requestResult.StrResult == "1";
                this.DialogResult = DialogResult.OK;
            }
        }


        private void FinishGetAddService(IAsyncResult ar)
        {
            var dlDownloadAddService = (DlDownloadAddService)ar.AsyncState;
            var requestResult = dlDownloadAddService.EndInvoke(ar);
            this.LoadStatus = requestResult.IntResult;
            if (this.LoadStatus == 1)
            {
                this.Reason = requestResult.Reason;
                return;
            }
            if (this.LoadStatus == 2)
            {
                // The result goes into the static OrdersBean.AddServiceList rather than a form
                // field, so it outlives this form.
                OrdersBean.AddServiceList = JsonConvert.DeserializeObject<System.Collections.Generic.List<AddServiceModel>>(requestResult.StrResult);
                this.DialogResult = DialogResult.OK;
            }
        }


        private void FinishReportAdminLogin(IAsyncResult ar)
        {
            // Any exception from EndAdminLogin is treated as a connection failure, and the form
            // stays open.
            try
            {
                bool success = Rws.EndAdminLogin(ar);
                _adminLoginStatu = success;
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                this.LoadStatus = 1;
                this.Reason = "ConnectFailure";
            }
        }
        private void FinishGetBusinessId(IAsyncResult ar)
        {
            DataTable businessIdResult = new DataTable();
            try
            {
                // An empty DataSet makes Tables[0] throw, which the catch reports as
                // ConnectFailure.
                businessIdResult = Rws.EndGetBusinessId(ar).Tables[0];
                _businessList = businessIdResult;
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                this.LoadStatus = 1;
                this.Reason = "ConnectFailure";
            }
        }

        /// <summary>
        /// Completes an admin-login call in the same way as FinishReportAdminLogin.
        /// </summary>
        private void FinishReportGetBusiness(IAsyncResult ar)
        {
            try
            {
                bool success = Rws.EndAdminLogin(ar);
                _adminLoginStatu = success;
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                this.LoadStatus = 1;
                this.Reason = "ConnectFailure";
            }
        }
        private void FinishGetBusinessReportData(IAsyncResult ar)
        {
            BusinessReportModel businessReport = new BusinessReportModel();
            try
            {
                // The local default is replaced on success; on failure _businessReportModel keeps
                // its previous value.
                businessReport = Rws.EndGetBusinessReportDataNew(ar);
                _businessReportModel = businessReport;
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                this.LoadStatus = 1;
                this.Reason = "ConnectFailure";
            }
        }

        /// <summary>
        /// 回调在线程池线程上时，转到窗体的界面线程再执行（窗体已关闭则不再执行）
        /// </summary>
        private AsyncCallback OnUi(AsyncCallback finish)
        {
            // The context is captured when OnUi is called, which here is during construction, not
            // when the callback fires.
            var uiContext = System.Threading.SynchronizationContext.Current;
            if (uiContext == null)
            {
                // Without a context, the callback runs on whatever thread completes the request.
                return finish;
            }
            return ar =>
            {
                // A callback on a non-pool thread, for example one completing synchronously on the
                // starting thread, runs inline.
                if (!System.Threading.Thread.CurrentThread.IsThreadPoolThread)
                {
                    finish(ar);
                    return;
                }
                // Post queues the call onto the UI thread asynchronously, passing the IAsyncResult
                // through as the state.
                uiContext.Post(state =>
                {
                    // Skips the Finish method if the form was disposed while the post was queued.
                    if (!this.IsDisposed)
                    {
                        finish((IAsyncResult)state);
                    }
                }, ar);
            };
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Load sets _timeOut to 1 and each tick tests before incrementing, so the tick that
            // sees 16 (about sixteen seconds at the 1000 ms interval) closes the form with OK.
            if (this._timeOut > 15)
            {
                this.btnCancel.Visible = true;
                this.DialogResult = DialogResult.OK;
            }
            this._timeOut++;
        }

        private void LoadingForm_Load(object sender, EventArgs e)
        {
            // The designer leaves timer1 disabled, so the timeout count starts only once the form
            // loads.
            this.timer1.Enabled = true;
            this._timeOut = 1;
        }

        /// <summary>
        /// Disposing components also disposes timer1, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a fixed 1018×762 client area, shown maximized without a control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbxTitle = new System.Windows.Forms.PictureBox();
            this.pbxLoading = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxTitle
            // 
            this.pbxTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(52)))), ((int)(((byte)(37)))));
            this.pbxTitle.Location = new System.Drawing.Point(0, 0);
            this.pbxTitle.Name = "pbxTitle";
            this.pbxTitle.Size = new System.Drawing.Size(1024, 40);
            this.pbxTitle.TabIndex = 4;
            this.pbxTitle.TabStop = false;
            // 
            // pbxLoading
            // 
            this.pbxLoading.Location = new System.Drawing.Point(438, 243);
            this.pbxLoading.Name = "pbxLoading";
            this.pbxLoading.Size = new System.Drawing.Size(140, 140);
            this.pbxLoading.TabIndex = 8;
            this.pbxLoading.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMessage.Location = new System.Drawing.Point(66, 391);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(887, 33);
            this.lblMessage.TabIndex = 9;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::GUI.Properties.Resources.btnGreyBg_168_44;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(424, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(168, 44);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(52)))), ((int)(((byte)(37)))));
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(213, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(590, 23);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LoadingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbxLoading);
            this.Controls.Add(this.pbxTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoadingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LoadingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLoading)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Signatures for the synchronous calls, so BeginInvoke can run them off the UI thread and
        /// EndInvoke can return their RequestResult.
        /// </summary>
        private delegate Common.RequestResult DlDownloadAddService(int shopId);

        private delegate Common.RequestResult DlDownloadBills(int shopId);

        private delegate Common.RequestResult DlDownloadCoupons(CouponInquireModel cpiM);

        private delegate Common.RequestResult DlDownloadShopRegisterStatus(int shopId);

        private delegate Common.RequestResult DlDownloadShopStatus(int shopId);

        private delegate Common.RequestResult DlUseCoupon(CouponDownModel cpdM);
    }
}
