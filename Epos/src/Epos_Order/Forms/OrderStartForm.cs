/*
 * Runs the start screen, the hub from which each order is opened and to which control comes back
 * after it. Buttons and links open modal forms, hiding this form while they run; forms that pick
 * an order return its id through OrdersBean.NewOrderId, which NewOrder then opens in one of two
 * reused OrderMainForm instances. Buttons that leave the screen set TempInputBean.CloseType and
 * DialogResult, so the caller can tell which one closed it. Three timers drive the background
 * work: timer1 (every second) handles the clock, blinking, web-order polling, status labels and
 * the phone panel; timer2 (every minute) handles a daily restart; timer3 (every ten seconds)
 * handles web-order reminders and online-payment prompts. Static DelegateBiz events are subscribed
 * in the constructor and removed again on Disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Biz;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using EposControl;
using EposLoader.Common;
using Epos_Order.Properties;
using Epos_old.Forms;
using Epos_Resource;
using Report.Forms;

namespace Epos_Order.Forms
{
    public partial class OrderStartForm : Form
    {
        /// <summary>
        /// Counters in timer1 ticks: _checkSep counts down from 5 to space out the web-order poll,
        /// and _checkTime cycles from 60 downward to set the timing of the status-label refresh and
        /// the heartbeat.
        /// </summary>
        private int _checkSep = 5, _checkTime;
        private int _checkSasTime;
        private int _lineCount;
        /// <summary>
        /// Height the printer panel opens to, set by InitPrinter and toggled by BtnPrintClick.
        /// </summary>
        private int _printHeight;
        /// <summary>
        /// Last count from ReceiveEmail; -1 means disconnected. Only values above 0 make the button
        /// blink.
        /// </summary>
        private int _mailNum;
        /// <summary>
        /// True while the email view is open, so the mail sound is not played during that time.
        /// </summary>
        private bool _isEmailShow;
        private LoadingForm _loadingForm;
        /// <summary>
        /// One GoogleMapForm, created on first use and shared by OpenMap and OpenAccountUrl.
        /// </summary>
        private Form _gmf;
        private Form _accountForm;
        /// <summary>
        /// Number of timer3 ticks still to wait before another online-payment prompt; 0 means a
        /// prompt may be shown.
        /// </summary>
        private int _checkOnlinePayment;
        /// <summary>
        /// _istick flips on every timer1 tick and sets the blink phase; _isWeb and _isRefund choose
        /// whether their indicator blinks.
        /// </summary>
        private bool _istick, _isWeb, _isRefund;
        /// <summary>
        /// Lets timer3 pop the web-order reminder only while this form is on screen; HideForm and
        /// ShowForm keep it in step.
        /// </summary>
        private bool _isShowWebOrderForm;
        private string _tick = " ";
        /// <summary>
        /// The order forms are built once and reused for every order; OrderStartFormDisposed
        /// disposes them.
        /// </summary>
        private readonly OrderMainForm _omf = new OrderMainForm();
        private readonly OrderMainForm _omfTable = new OrderMainForm(true);
        private readonly SoundPlayer _player = new SoundPlayer("WebOrder.wav");
        private readonly SoundPlayer _player1 = new SoundPlayer("Mail.wav");
        private readonly WebOrderForm _wof = new WebOrderForm();
        private Epos.DAL.Biz.MarketingBiz _mkBiz = new Epos.DAL.Biz.MarketingBiz();

        private NewOnlinePayment _nop=new NewOnlinePayment();

        public OrderStartForm()
        {
            InitializeComponent();
            // Turns off the cross-thread check on this form's controls; Init later starts a thread
            // that loads the slider pictures.
            CheckForIllegalCrossThreadCalls = false;
            // Builds the phone panel before the first timer tick, so ChangeTelPannel has buttons
            // to update.
            InitializeTelPanel();
            timer1.Enabled = true;
            btnClose.Text = GetResource.GetNamebyKey("Exit");
            btnReport.Text = GetResource.GetNamebyKey("ShiftReport");
            btnDriver.Text = GetResource.GetNamebyKey("DriverStation");
            btnGoogleMap.Text = GetResource.GetNamebyKey("GoogleMap");
            btnOrder.Text = GetResource.GetNamebyKey("RecallOrder");
            btnPayOrder.Text = GetResource.GetNamebyKey("PayOrder");
            BtnLoadOrder.Text = GetResource.GetNamebyKey("LoadOrder");
            llbAccountNO.Text = "Account NO.:" + LocalBean.Gc(21, "IntFlag");
            // Places the arrow icon just past the end of the account link, 2 px lower, so it
            // follows the label's width.
            picIconArrow.Location = new Point(llbAccountNO.Location.X + llbAccountNO.Width, llbAccountNO.Location.Y +2);
            // Initial clock text as date, a new line, and then HH:MM with the colon; after this,
            // Timer1Tick rewrites it every second.
            lbTime.Text = DateTime.Now.ToShortDateString() + "\n" + string.Format("{0:D2}", DateTime.Now.Hour) + ":" +
                          string.Format("{0:D2}", DateTime.Now.Minute);
            InitPrinter();
            lbStaff.Text = StaffBean.StaffName + "\n" + LocalBean.PosName;
            // Cleanup is hooked to Disposed, not FormClosed, because the forms and players this
            // releases are also needed between closes.
            Disposed += OrderStartFormDisposed;
            // These static events keep a reference to this form until they are removed in
            // OrderStartFormDisposed.
            DelegateBiz.ReceiveEmailEvent += ReceiveEmail;
            DelegateBiz.RefreshRegisterStatuEvent += RefreshRegisterStatu;
            DelegateBiz.CloseEmailEvent += CloseEmail;
            InitAccess();
            DelegateBiz.AutoFillAddressEvent += OpenMap;
            OrderBiz.InitProcessWebOrder();
        }

        private void OpenMap(string addr)
        {
            var osInfo = Environment.OSVersion;
            var isWindowsXPorLW = false;
            // Major version above 5 passes; on major 5, only minor 1 with Service Pack 3 or minor
            // 2 with Service Pack 2 passes; every other system goes to the fallback.
            if (osInfo.Version.Major > 5)
            {
                isWindowsXPorLW = true;
            }
            else if (osInfo.Version.Major == 5)
            {
                if (osInfo.Version.Minor == 1 && osInfo.ServicePack == "Service Pack 3")
                    isWindowsXPorLW = true;
                if (osInfo.Version.Minor == 2 && osInfo.ServicePack == "Service Pack 2")
                    isWindowsXPorLW = true;
            }
            // A passing system fills the address into the shared in-app map form; any other system
            // hands the address to Common.OpenGoogleMapLink.
            if (isWindowsXPorLW)
            {
                if (_gmf == null)
                    _gmf = new GoogleMapForm();
                ((GoogleMapForm)_gmf).AutoFillAddress(addr);
            }
            else
                Common.OpenGoogleMapLink(addr);
        }
        /// <summary>
        /// Same OS test as OpenMap. A passing system opens step, url and type in the shared map
        /// form; any other system passes only url on, so step and type are dropped.
        /// </summary>
        private void OpenAccountUrl(string step,string url,string type)
        {
            var osInfo = Environment.OSVersion;
            var isWindowsXPorLW = false;
            if (osInfo.Version.Major > 5)
            {
                isWindowsXPorLW = true;
            }
            else if (osInfo.Version.Major == 5)
            {
                if (osInfo.Version.Minor == 1 && osInfo.ServicePack == "Service Pack 3")
                    isWindowsXPorLW = true;
                if (osInfo.Version.Minor == 2 && osInfo.ServicePack == "Service Pack 2")
                    isWindowsXPorLW = true;
            }
            if (isWindowsXPorLW)
            {
                if (_gmf == null)
                    _gmf = new GoogleMapForm();
                ((GoogleMapForm)_gmf).AutoOpenUrl(step,url,type);
            }
            else
                Common.OpenGoogleMapLink(url);
        }
        
        private void ReceiveEmail(int num)
        {
            // -1 disables the button, 0 shows a blank count in black, and any positive number
            // shows it in red, for example "Email\n(3)"; Timer1Tick then blinks that text.
            if (num == -1)
            {
                btEmail.Enabled = false;
                btEmail.Text = "Email Disconnected";
            }
            else
                if (num == 0)
                {
                    btEmail.Enabled = true;
                    btEmail.Text = "Email\n  ";
                    btEmail.ForeColor = Color.Black;
                }
                else
                {
                    btEmail.Enabled = true;
                    btEmail.Text = "Email\n(" + num + ")";
                    btEmail.ForeColor = Color.Red;
                }
            _mailNum = num;
        }

        private void OrderStartFormDisposed(object sender, EventArgs e)
        {
            _omf.Dispose();
            _omfTable.Dispose();
            _player.Dispose();
            _wof.Dispose();
            if (_gmf != null)
                _gmf.Dispose();
            // Removing the handlers from the static events means they will not run on this
            // disposed form again.
            DelegateBiz.AutoFillAddressEvent -= OpenMap;
            DelegateBiz.RefreshRegisterStatuEvent -= RefreshRegisterStatu;
            DelegateBiz.ReceiveEmailEvent -= ReceiveEmail;
            DelegateBiz.CloseEmailEvent -= CloseEmail;
            GC.Collect();
        }

        private void InitAccess()
        {
        }

        private void InitPrinter()
        {
            if (LocalBean.DtPrinter.Rows.Count > 0)
            {
                gbPrint.Visible = true;
                // Each printer needs 50 px, capped at 250: for example, 3 printers give 150 and 7
                // printers give 250.
                _printHeight = LocalBean.DtPrinter.Rows.Count > 5 ? 250 : LocalBean.DtPrinter.Rows.Count*50;
            }
            else
                gbPrint.Visible = false;
            // At most the first five rows get a button, which matches the 250 px cap.
            for (var i = 0; i < LocalBean.DtPrinter.Rows.Count && i < 5; i++)
            {
                var cb = new ComboButton { Margin = new Padding(0)};
                cb.TopText = LocalBean.DtPrinter.Rows[i]["LogicPrinterName"].ToString();
                cb.TopColor =Color.Black;
                // Equals on the boxed cell value is true only for a stored false, so a DBNull cell
                // shows as Offline.
                if (LocalBean.DtPrinter.Rows[i]["isOffline"].Equals(false))
                {
                    cb.BlText = "Online";
                    cb.BottomColor = Color.LimeGreen;
                }
                else
                {
                    cb.BlText = "Offline";
                    cb.BottomColor = Color.Red;
                }
                // A DBNull isCheck also counts as Check.
                cb.BrText = LocalBean.DtPrinter.Rows[i]["isCheck"].Equals(false) ? "Ignore" : "Check";
                // The row index is stored as the center text so that BtClick can find the row
                // again.
                cb.CenterText = i.ToString();
                cb.View = true;
                cb.Click += BtClick;
                pnPrinter.Controls.Add(cb);
            }
            // Starts collapsed; BtnPrintClick opens it.
            pnPrinter.Height = 0;
        }

        private static void BtClick(object sender, EventArgs e)
        {
            var cb = (ComboButton)sender;
            // Parses the index written by InitPrinter and flips that row's isCheck in the shared
            // printer table.
            var index = int.Parse(cb.CenterText);
            if (cb.BrText.Equals("Ignore"))
            {
                cb.BrText = "Check";
                LocalBean.DtPrinter.Rows[index]["isCheck"] = true;
            }
            else
            {
                cb.BrText = "Ignore";
                LocalBean.DtPrinter.Rows[index]["isCheck"] = false;
            }
        }

        /// <summary>
        /// 首次进入检查未完成的订单自动处理，不进行access_order数据库查询，直接加载
        /// </summary>
        private void Init()
        {
            // CheckShift may close this form; in that case nothing else here runs.
            if (CheckShift())
                return;
            // Only the first leftover order is offered. If the user declines, it is finished; if
            // the user accepts, it is opened.
            using (var dt = OrderBiz.GetExistOrder())
            {
                if (dt.Rows.Count != 0)
                {
                    HideForm();
                    var cf = new ConfirmForm("ConfirmLoadOrder", 2);
                    if (cf.ShowDialog() != DialogResult.OK)
                    {
                        OrderBiz.FinishOrder(Convert.ToInt32(dt.Rows[0]["ID"]));
                        ShowForm();
                    }
                    else
                    {
                        ShowForm();
                        // Stored in OrdersBean, because NewOrder and the order form read the id
                        // from there.
                        OrdersBean.NewOrderId = Convert.ToInt32(dt.Rows[0]["ID"]);
                        OrderBiz.CheckInWebOrder(OrdersBean.NewOrderId);
                        NewOrder(OrdersBean.NewOrderId);
                    }
                }
            }
            // Sets the starting blink state before timer1's first poll, which would otherwise come
            // five seconds later.
            _isWeb = OrderBiz.CheckWebOrder();
            _isShowWebOrderForm = true;
            // The reminder timer starts only after the leftover-order check, so the two dialogs
            // cannot overlap at startup.
            timer3.Enabled = true;
            // A DBNull setting leaves the button as designed (hidden); otherwise only the value 1
            // shows it.
            if (!LocalBean.Gc(113, "IntFlag").Equals(DBNull.Value))//Recharge card switch
            {

                int statu = Convert.ToInt32(LocalBean.Gc(113, "IntFlag"));
                if (statu.Equals(1))
                {
                    btRecharge.Visible = true;
                }
                else
                {
                    btRecharge.Visible = false;
                }
            }

            // Register status 0 shows Sign Up and disables the account link; any other value shows
            // the holder name instead. RefreshRegisterStatu repeats this logic.
            if (LoginBiz.GetRegisterStatu().Equals(0))
            {
                lblSignUp.Show();
                lblHolderName.Hide();
                llbAccountNO.LinkBehavior = LinkBehavior.NeverUnderline;
                llbAccountNO.Enabled = false;
            }
            else
            {
                lblHolderName.Text = LoginBiz.GetRegisterHolderName();
                lblHolderName.Show();
                lblSignUp.Hide();
                llbAccountNO.LinkBehavior = LinkBehavior.SystemDefault;
                llbAccountNO.Enabled = true;
            }
            List<AdvertisingModel> advs = OrdersBean.Advertisings;
            if (advs != null && advs.Count > 0)//有Marketing数据，运行保存并显示广告窗体
            {

                // Only the first advertising entry's details are loaded, on a separate thread, so
                // the form can finish loading.
                new Thread(() => sliderMarketing.InitPic(advs[0].Details))
                        .Start();
            }
            else
            {
                sliderMarketing.Visible = false;
            }
            // Runs after the rest of the setup, because it can open a modal notice.
            CheckAddService();
            DownLoadLogo();
        }

        private void DownLoadLogo()
        {
            // Setting 124 holds the logo address; DBNull is treated as empty.
            var logoUrl = LocalBean.Gc(124, "TextFlag").Equals(DBNull.Value) ? "" : LocalBean.Gc(124, "TextFlag").ToString();
            if (logoUrl.Length > 0)
            {
                Common.DownloadImage(logoUrl, System.IO.Path.Combine(Common.CurrentDirectory, "Print\\Images\\"), "pos_logo.png");
            }
            else
            {
                // With no address configured, any stored logo file is deleted, so none is left in
                // the print images folder.
                string fileName=System.IO.Path.Combine(Common.CurrentDirectory, "Print\\Images\\pos_logo.png");
                if(System.IO.File.Exists(fileName))
                    System.IO.File.Delete(fileName);
            }
        }

        private void CheckAddService()
        {
            var services = new List<AddServiceModel>();
            foreach (var asm in OrdersBean.AddServiceList)
            {
                if (asm.Statu != 0)
                {
                    // TimeSpan.Days drops the partial day, so an end 7 days 23 hours away counts
                    // as 7 and is listed, while 8 days away is not; an end already past gives a
                    // negative number and is listed too.
                    if ((asm.EndTime - DateTime.Now).Days <= 7)
                        services.Add(asm);
                }
            }
            if (services.Count > 0)
            {
                var form=new AddServiceNotice(services);
                HideForm();
                form.ShowDialog();
                ShowForm();
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // The clock timer pauses while the exit dialog is open.
            timer1.Enabled = false;
            var cf = new ConfirmForm("ExitMenuMessage", 4);
            HideForm();
            DialogResult dr = cf.ShowDialog();
            cf.Dispose();
            ShowForm();
            if (dr == DialogResult.OK)
            {
                TempInputBean.CloseType = 0;
                DisplayControlBiz.DisplayClear();
            }
            // OK (exit) sets CloseType 0 and clears the display; any other non-Cancel result also
            // closes the form but keeps the CloseType it already had; Cancel resumes the timer.
            if (dr != DialogResult.Cancel)
                DialogResult = DialogResult.OK;
            else
                timer1.Enabled = true;
        }

        private void BtnTaClick(object sender, EventArgs e)
        {
            // The order type is set before CheckShift, which does not reset it.
            OrdersBean.OrderType = 1;
            if (CheckShift())
                return;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
            // An id of 0 means no order was created, so nothing is opened.
            if (OrdersBean.NewOrderId != 0)
                NewOrder(OrdersBean.NewOrderId);
        }

        private void BtnQfClick(object sender, EventArgs e)
        {
            OrdersBean.OrderType = 4;
            if (CheckShift())
                return;
            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
            if (OrdersBean.NewOrderId != 0)
                NewOrder(OrdersBean.NewOrderId);
        }

        private void BtnLoadOrderClick(object sender, EventArgs e)
        {
            if (CheckShift())
                return;
            // Reset first, so a stale id is not reopened if the picker closes without a choice.
            OrdersBean.NewOrderId = 0;
            var gf = new GetOrdersForm(1, true, false, true, false);
            HideForm();
            gf.ShowDialog();
            ShowForm();
            gf.Dispose();
            if (OrdersBean.NewOrderId != 0)
                NewOrder(OrdersBean.NewOrderId);
        }

        private void BtnOrderClick(object sender, EventArgs e)
        {
            if (CheckShift())
                return;
            OrdersBean.NewOrderId = 0;
            var gf = new GetOrdersForm(2, true, false, true, false);
            HideForm();
            gf.ShowDialog();
            ShowForm();
            gf.Dispose();
            if (OrdersBean.NewOrderId != 0)
                NewOrder(OrdersBean.NewOrderId);
            else
                OrderBiz.ClearCustomerInfo();
                
        }

        private void BtnPayOrderClick(object sender, EventArgs e)
        {
            // Unlike the recall button, this opens nothing afterwards, whatever the picker sets.
            var gf = new GetOrdersForm(2,false,false,false,false);
            HideForm();
            gf.ShowDialog();
            ShowForm();
            gf.Dispose();
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            // The colon shows on alternate ticks, so the clock separator blinks once per two
            // seconds.
            _tick = _istick ? ":" : " ";
            _istick = !_istick;
            lbTime.Text = DateTime.Now.ToShortDateString() + "\n" + string.Format("{0:D2}", DateTime.Now.Hour) + _tick + string.Format("{0:D2}", DateTime.Now.Minute);
            // With a pending web order the indicator alternates green and red on each tick;
            // otherwise it stays red.
            lbWeb.BackColor = _isWeb ? (_istick ? Color.LimeGreen : Color.Red) : Color.Red;
            lbrefund.BackColor = _isRefund ? (_istick ? Color.LimeGreen : Color.Red) : Color.Red;
            try
            {
                if (_mailNum > 0)
                {
                    // Swaps between the blank and the counted text on each tick, so the count
                    // blinks.
                    btEmail.Text = btEmail.Text.Equals("Email\n  ") ? "Email\n(" + _mailNum + ")" : "Email\n  ";
                    // The sound plays on the blank half of the cycle, once every two seconds,
                    // unless the email view is open.
                    if (btEmail.Text.Equals("Email\n  ") && !_isEmailShow)
                        _player1.Play();
                }
            }
            catch
            {
                //ignore
            }

            // Reaches 0 every fifth tick, so web orders are polled every 5 seconds and the sound
            // starts or stops with the result.
            _checkSep--;
            if (_checkSep == 0)
            {
                _checkSep = 5;
                try
                {
                    if (OrderBiz.CheckWebOrder())
                    {
                        _isWeb = true;
                        _player.Play();
                    }
                    else
                    {
                        try
                        {
                            _isWeb = false;
                            _player.Stop();
                        }
                        catch
                        { 
                            //ignore
                        }
                    }
                }
                catch
                {
                    
                }
            }

            try
            {
                // On a waiter POS, pending web orders are handled here only when no table form or
                // order is in progress.
                if (Common.IsWaiterPos && (!OrdersBean.IsTableFormProcess))
                {
                    var dtWeb= OrderBiz.GetWebOrderID();
                    if (dtWeb != null && (dtWeb.Rows.Count > 0) && !OrdersBean.IsProcessOrder)//仅当是waiter pos机，并且没有访问WebOrderList窗体才访问
                    {
                        OrdersBean.IsProcessOrder = true;
                        foreach (DataRow dr in dtWeb.Rows)
                        {
                            try
                            {
                                // Building the WebOrderList with an id does the work; each one is
                                // followed by a one-second pause on the UI thread.
                                new WebOrderList(Convert.ToInt32(dr["ID"]));
                                Thread.Sleep(1000);
                            }
                            catch (Exception ex)
                            {
                                Common.SaveLogicText(1, "OrderMain Timer1Tick WebOrderList orderId:" + dr["ID"].ToString() + " error:" + ex.ToString() + "\n" + ex.StackTrace, true);
                            }
                        }
                        // Cleared after the loop, but an exception from the read or the loop skips
                        // this line.
                        OrdersBean.IsProcessOrder = false;

                    }
                }
                
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "Timer1Tick GetWebOrderID error:" + ex.ToString() + "\n" + ex.StackTrace, true);
            }

            //检查Online状态
            if (_checkTime == 0)
            {
                // The cycle restarts at 60 whenever it reaches 0; the first tick also starts here,
                // because the field starts at 0.
                _checkTime = 60;
            }
            // Traced from the start: tick 1 sets 60, tick 31 reaches 30, and tick 61 resets. The
            // labels are refreshed every 60 seconds, first after about 30.
            if (_checkTime == 30)
            {
                lbStatu.ForeColor=lbStatu1.BackColor = Common.IsEposServerOnline? Color.LimeGreen : Color.Red;
                lbOnlineStatu.ForeColor = lbOnlineStatu1.BackColor = Common.IsOnline ? Color.LimeGreen : Color.Red;
                lbStatu.Text = Common.IsEposServerOnline ? "Connected" : "Disconnected";
                lbOnlineStatu.Text = Common.IsOnline ? "Connected" : "Disconnected";
            }
            // True at 60 and at 30, so the status message and the POS status update go out every
            // 30 seconds, starting on the first tick.
            if (_checkTime % 30 == 0)
            {
                SendMessageBiz.Send(Common.EposId.ToString("000") + "|" + 9);
                LoginBiz.UpdatePosStatus(Common.EposId);
                
            }
            _checkTime--;



            // Syncs the phone panel with the stored call rows once a second.
            ChangeTelPannel();
        }

        private static bool CheckAccess(int accessId)
        {
            // If the current staff lacks the right, AccessForm can grant it for this one action
            // when it returns OK.
            var access = AccessBiz.CheckAccess(accessId);
            if (!access)
            {
                var af = new AccessForm(accessId);
                if (af.ShowDialog() == DialogResult.OK)
                    access = true;
                af.Dispose();
            }
            return access;
        }

        private void BtnReportClick(object sender, EventArgs e)
        {
            if (!CheckAccess(3))
                return;
            // CloseType tells the caller what to open next after DialogResult closes this modal
            // form: 1 here, 2 for the driver station, 5 for tables, and 0 from exit or CheckShift.
            TempInputBean.CloseType = 1;
            DialogResult = DialogResult.OK;
        }

        private void BtnDriverClick(object sender, EventArgs e)
        {
            if (!CheckAccess(9))
                return;
            TempInputBean.CloseType = 2;
            DialogResult = DialogResult.OK;
        }

        private void BtnGoogleMapClick(object sender, EventArgs e)
        {
            // Goes through the shared event, so the map opens by way of OpenMap with an empty
            // address.
            DelegateBiz.AutoFillAddressFunction("");
        }

        private void LbWebClick(object sender, EventArgs e)
        {
            if (CheckShift())
                return;
            // The click does nothing unless the last poll found a web order.
            if (!_isWeb)
                return;
            OrdersBean.NewOrderId = 0;
            var gf = new WebOrderList();
            HideForm();
            gf.ShowDialog();
            ShowForm();
            gf.Dispose();
            if (OrdersBean.NewOrderId != 0)
                NewOrder(OrdersBean.NewOrderId);
            else
                OrderBiz.ClearCustomerInfo();
        }

        private void NewOrder(int id)
        {
            OrdersBean.OrderId = id;
            HideForm();
            OrdersBean.IsProcessOrder = true;
            // Order type 5 uses the form constructed with true; every other type uses the other
            // instance.
            if (OrdersBean.OrderType.Equals(5))
                _omfTable.ShowDialog();
            else
                _omf.ShowDialog();
            ShowForm();
            // While the order form is open, timer ticks see IsProcessOrder set and skip the waiter
            // web-order pass.
            OrdersBean.IsProcessOrder = false;
            // The shift is checked again after each order, so a shift that ends while an order is
            // open closes this form.
            if (CheckShift())
                return;
            GC.Collect();
            // Re-polls at once so the indicator is right on return, without waiting for the 5-tick
            // poll.
            _isWeb = OrderBiz.CheckWebOrder();
            lbWeb.BackColor = _isWeb ? (_istick ? Color.LimeGreen : Color.Red) : Color.Red;
        }

        private bool CheckShift()
        {
            // Customer info is cleared on every call, even when the shift check passes.
            OrderBiz.ClearCustomerInfo();
            if (ShiftBiz.CheckShiftFinish())
                return false;
            // When ShiftBiz.CheckShiftFinish returns false, the shift status is updated and the
            // form closes with CloseType 0; callers must stop on true.
            TempInputBean.CloseType = 0;
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            DialogResult = DialogResult.OK;
            return true;
        }

    #region 这是修改电话的

        /// <summary>
        /// 初始化电话面板
        /// </summary>
        private void InitializeTelPanel()
        {
            try
            {
                // Clears the panel completely before building it again.
                Common.ControlClear(flowLayoutPanel1.Controls, true);
                using (var dt = LoginDao.GetTelMessage)
                {
                    _lineCount = dt.Rows.Count;
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each button is named with its row ID, which ChangeTelPannel uses with
                        // Controls.Find to match rows to buttons.
                        var pb = new PhoneButton(i)
                            {
                                Name = dt.Rows[i]["ID"].ToString(),
                            };
                        pb.OnPhoneClick += PbOnPhoneClick;
                        flowLayoutPanel1.Controls.Add(pb);
                    }
                    // Fills the new buttons with their current numbers straight away.
                    ChangeTelPannel();
                }
            }
            catch (Exception e)
            {
                Common.SaveLogicText(1, "InitializeTelPanel  \n" + e.Message + "\n" + e.StackTrace, true);
            }
        }

        string callPhoneNumber = "";
        /// <summary>
        /// 点击此号码，打开客户窗体并创建电话订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbOnPhoneClick(object sender, EventArgs e)
        {
            if (CheckShift())
                return;
            var pb = (PhoneButton)sender;
            string number = pb.CallNumber;
            OrdersBean.TelPhone =number;
            // The call row is reset in storage (status -1, no number) and on the button, so it is
            // not shown again.
            PosDao.UpdateCallNumById(int.Parse(pb.Name),-1,"");
            pb.Init(-1, "", "");
            OrdersBean.IsConvert = false;
            var cusForm = new CustomerForm(number);
            HideForm();
            DialogResult res=cusForm.ShowDialog();
            ShowForm();
            cusForm.Dispose();
            // OK and Abort both open the order that the customer form left in NewOrderId, if there
            // is one.
            if (res == DialogResult.OK || res == DialogResult.Abort)
            {
                if(OrdersBean.NewOrderId!=0)
                    NewOrder(OrdersBean.NewOrderId);
            }
        }

        /// <summary>
        /// 改变电话面板展现的来电信息，
        /// 查询数据库获取拨打的电话信息，
        /// 行数变化时重新添加phoneButton
        /// </summary>
        private void ChangeTelPannel()
        {
            try
            {
                //电话记录行数与已显示的行数不同时，重新初始化电话面板控件
                if (_lineCount != LoginDao.GetTelMessage.Rows.Count)
                    InitializeTelPanel();
                else
                {
                    // The row count is unchanged here, so rows map to the existing buttons by ID.
                    for (var i = 0; i < LoginDao.GetTelMessage.Rows.Count; i++)
                    {
                        var pbs = flowLayoutPanel1.Controls.Find(LoginDao.GetTelMessage.Rows[i]["ID"].ToString(), true);
                        {
                            //length 为0，表示不存在此控件
                            if (pbs.Length == 0)
                                continue;
                            var pb = (PhoneButton)pbs[0];
                            int op = Convert.ToInt16(LoginDao.GetTelMessage.Rows[i]["Status"]);
                            var name = new StringBuilder();
                            // NUL characters are removed from the stored number before it is used.
                            string no = LoginDao.GetTelMessage.Rows[i]["CallNumber"].ToString().Replace("\0", "");
                            if (no.Length > 0)
                            {
                                // This log call comes before the unchanged-number check, so it
                                // runs on every tick while the row holds a number.
                                LoginDao.AddTelMessageLog(no);
                            }
                            no = Common.ReplacePhoneNumber(no);
                            if (!string.IsNullOrEmpty(no))
                            {
                                // A button already showing this number is left alone, which saves
                                // the customer lookup.
                                if (pb.CallNumber.Length > 0 && pb.CallNumber.Equals(no))
                                    continue;
                                string[] tmpCus = CustomerDao.GetCustomerByPhone(no);
                                // Shows the first two fields of the customer lookup on two lines.
                                name.Append(tmpCus[0] + "\n" + tmpCus[1]);
                                LocalBean.AddPhone(no);
                            }
                            // An empty number still reaches here, so the button is reset with an
                            // empty name.
                            pb.Init(op, no, name.ToString());
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Common.SaveLogicText(1, "ChangeTelPannel  \n" + e.Message + "\n" + e.StackTrace, true);
            }
        }

    #endregion

        private void OrderTypeFormLoad(object sender, EventArgs e)
        {
            Init();
        }

        private void BtnPrintClick(object sender, EventArgs e)
        {
            // Toggles between collapsed (0) and the height InitPrinter computed.
            pnPrinter.Height = pnPrinter.Height == 0 ? _printHeight : 0;
        }

        private void BtnDrawControlClick(object sender, EventArgs e)
        {
            if (!CheckAccess(4))
                return;

            DrawerBiz.Drawer();
        }

        private void BtnSmsBlockerClick(object sender, EventArgs e)
        {
            using (var gf = new GetInputForm(6, ""))
            {
                // GetInputForm returns the typed number through the shared
                // TempInputBean.TempInputStr.
                if (gf.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(TempInputBean.TempInputStr))
                {
                    // Sends a message with PlanId -1 for the number, then marks the customer's
                    // block status as -1.
                    SendMessageBiz.Send(new SendMessageBiz.StMessage { Phone = TempInputBean.TempInputStr, PlanId = -1, StaffId = StaffBean.StaffId, OrderId = 0, Email = "", EmailText = "" ,MessagText=""});
                    CustomerDao.UpdateBlockStatu(-1, TempInputBean.TempInputStr);
                    // The shared input string is cleared so the next reader does not see this
                    // number.
                    TempInputBean.TempInputStr = "";
                }
            }
        }

        private void BtWebOrderClick(object sender, EventArgs e)
        {
            // The reused WebOrderForm must return OK before a customer form opens; it is cleared
            // afterwards so it starts empty next time.
            if(_wof.ShowDialog()!=DialogResult.OK)
                return;
            OrdersBean.IsConvert = false;
            var cusForm = new CustomerForm("");
            HideForm();
            DialogResult res = cusForm.ShowDialog();
            ShowForm();
            cusForm.Dispose();
            _wof.Clear();
            if (res == DialogResult.OK || res == DialogResult.Abort)
            {
                if (OrdersBean.NewOrderId != 0)
                    NewOrder(OrdersBean.NewOrderId);
            }

        }

        private void BtEmailClick(object sender, EventArgs e)
        {
            // Set before the view opens; CloseEmail, raised through DelegateBiz, clears it again.
            _isEmailShow = true;
            DelegateBiz.ShowEmailFunction();
        }

        private void CloseEmail()
        {
            _isEmailShow = false;
        }

        private void btnTable_Click(object sender, EventArgs e)
        {
            // Stops the reminder timer from popping up while the form closes toward tables.
            _isShowWebOrderForm = false;
            TempInputBean.CloseType = 5;
            DialogResult = DialogResult.OK;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var wf = new WebBackoffice();
            // The static WebType is set before the dialog opens, so WebBackoffice can read which
            // page to show: 1 here, 2 for the message button.
            WebBackOfficeType.WebType = 1;
            HideForm();
            wf.ShowDialog();
            ShowForm();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            var wf = new WebBackoffice();
            WebBackOfficeType.WebType = 2;
            HideForm();
            wf.ShowDialog();
            ShowForm();
        }

        private void btn_Refund_Click(object sender, EventArgs e)
        {

           if (CheckShift())
                return;
            // NewOrderId is reset, but nothing afterwards opens an order from it.
            OrdersBean.NewOrderId = 0;
            var gf = new GetRefundForm();
            HideForm();
            gf.ShowDialog();
            ShowForm();
            gf.Dispose();
        }

        private void btnRemoteReport_Click(object sender, EventArgs e)
        {
            // Setting 106 must be present; DBNull shows a message instead of the report login.
            if (!LocalBean.Gc(106, "TextFlag").Equals(DBNull.Value))
            {
                var rf = new ReportLogin();
                HideForm();
                rf.ShowDialog();
                ShowForm();
            }
            else
            {
                MessageBox.Show("Your address is not configured interfaces!");
            }
            
        }

        private void llbAccountNO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link toggles the account panel: a second click hides it.
            if (pnlAccount2.Visible)
            {
                pnlAccount2.Hide();
                return;
            }
            pnlAccount2.Show();
            // The panel is moved up to the menu bar's Y position, keeping its X.
            pnlAccount2.Location = new Point(pnlAccount2.Location.X, picMenu.Location.Y);
            lblAccountNO2.Text = "Account NO.:" + LocalBean.Gc(21, "IntFlag");
            // Rebuilds the text and moves the second arrow to the end of the new label width.
            picIconArrow2.Location = new Point(lblAccountNO2.Location.X + lblAccountNO2.Width, lblAccountNO2.Location.Y + 2);
        }

        private void lblSignUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The type string tells the map form which follow-up to run; the account and store
            // links pass the same value.
            OpenAccountUrl("", "", "RefreshRegisterStatu");
        }

        private void lblAccountInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            OpenAccountUrl("Company","","RefreshRegisterStatu");
        }

        private void lblShopInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            OpenAccountUrl("Store", "", "RefreshRegisterStatu");
        }

        private void RefreshRegisterStatu()
        {
            // A modal loading form runs before the register status is read again.
            _loadingForm = new LoadingForm("Download Shop Register Status", null);
            _loadingForm.ShowDialog();
            _loadingForm.Dispose();
            // Same status logic as in Init.
            if (LoginBiz.GetRegisterStatu().Equals(0))
            {
                lblSignUp.Show();
                lblHolderName.Hide();
                llbAccountNO.LinkBehavior = LinkBehavior.NeverUnderline;
                llbAccountNO.Enabled = false;
            }
            else
            {
                lblHolderName.Text = LoginBiz.GetRegisterHolderName();
                lblHolderName.Show();
                lblSignUp.Hide();
                llbAccountNO.LinkBehavior = LinkBehavior.SystemDefault;
                llbAccountNO.Enabled = true;
            }

        }

        private void OrderStartForm_Click(object sender, EventArgs e)
        {
            pnlAccount2.Hide();
        }

        private void lblAccountNO2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
        }

        private void llbAccountNO_LinkClicked(object sender, EventArgs e)
        {
            // This overload handles the arrow icon's plain Click. Passing null picks the
            // LinkLabelLinkClickedEventArgs overload, because it is the more specific match, so it
            // toggles the panel and does not call itself.
            llbAccountNO_LinkClicked(null, null);
        }

        private void picIconArrow2_Click(object sender, EventArgs e)
        {
            // Clicking the arrow in the open panel closes the panel, as the panel's account link
            // does.
            lblAccountNO2_LinkClicked(null, null);
        }

        private void sliderMarketing_Load(object sender, EventArgs e)
        {

        }

        private void sliderMarketing_Click(object sender, EventArgs e)
        {
            // Column 2 of the current picture row holds the link; nothing happens with no
            // pictures, a negative index or an empty link.
            if (sliderMarketing.PicList.Count > 0 && sliderMarketing.PicIndex > -1)
            {
                string url = sliderMarketing.PicList[sliderMarketing.PicIndex][2].ToString();
                if (url.Length > 0)
                {
                    // The shop id and a source marker are appended as a query string, which
                    // assumes the stored link has no query of its own.
                    string url2 = url + "?ShopID=" + LocalBean.Gc(21, "IntFlag") + "&Src=pos";
                    OpenAccountUrl("", url2, "");
                }
            }
        }

        private void lblStoreLocate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            // Back-office page links are built from Common.BackOfficeUrl and Common.ShopId, with
            // read mode and the POS source marker.
            string url = string.Format("{0}ShopAddService/ShopLocate.aspx?ShopID={1}&Type=read&Src=pos", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void lblOnlineOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            string url = string.Format("{0}ShopAddService/ServiceList.aspx?ShopID={1}&Type=read&Src=pos", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void lblMarketing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            string url = string.Format("{0}ShopAddService/ServiceList.aspx?ShopID={1}&Type=read&Src=pos", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void lblDelivery_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            string url = string.Format("{0}ShopAddService/SetDelivery.aspx?ShopID={1}&Type=read&Src=pos", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void lblBankAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            string url = string.Format("{0}ShopAddService/AccountInfo.aspx?ShopID={1}&Type=read&Src=pos", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void lblOrderConfirmation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            string url = string.Format("{0}ShopAddService/OrderConfirmation.aspx?ShopID={1}&Type=read&Src=pos&IsPos=yes", Common.BackOfficeUrl, Common.ShopId);
            OpenAccountUrl("", url, "");
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            _checkSasTime++;
            if (_checkSasTime % 3600 == 0)
                _checkSasTime = 0;

            //每天5:00重启打印服务
            if (DateTime.Now.Hour == 5)
            {
                if (DateTime.Now.Minute == 0)
                {

                    // The restart at 05:00 happens only when the shop print type is 4.
                    int printIndex = LoginBiz.GetShopPrintType();
                    if (printIndex == 4)
                    {
                        //重启Java打印服务
                        JavaPrintServiceDownload.StopJavaPrintService();
                        // A one-second gap comes between stopping and starting the print service.
                        Thread.Sleep(1000);
                        JavaPrintServiceDownload.StartJavaPrintService();
                    }
                }
            }
        }

        private void ShowForm()
        {
            // The reminder flag and the visibility always change together here and in HideForm.
            _isShowWebOrderForm = true;
            Show();
        }

        private void HideForm()
        {
            _isShowWebOrderForm = false;
            Hide();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // The reminder pops up only when this form is shown and the last poll found a web
                // order.
                if(_isShowWebOrderForm && _isWeb)
                    RemindWebOrder(false);
                if (Visible)
                {
                    // The countdown only runs while the form is visible, so hidden time does not
                    // count toward the delay.
                    if (_checkOnlinePayment > 0)
                        _checkOnlinePayment--;
                    if (_checkOnlinePayment == 0 && !_nop.Visible && OrderBiz.CheckOnlinePayment())
                    {
                        // Cancel waits 30 ticks of 10 seconds before the next prompt; any result
                        // other than Cancel or Yes allows a new prompt on the next tick.
                        DialogResult dr = _nop.ShowDialog();
                        if (dr == DialogResult.Cancel)
                        {
                            _checkOnlinePayment = 30;//取消则5分钟后再次提示
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            // The chosen order is marked, and then the order picker opens on it.
                            int OrderId = _nop.SelectOrderId;
                            OrderBiz.UpdateOrderOnlinePayment(OrderId);
                            using (var gf = new GetOrdersForm(OrderId))
                            {
                                HideForm();
                                gf.ShowDialog();
                                ShowForm();
                                gf.Dispose();
                                if (OrdersBean.NewOrderId != 0)
                                    NewOrder(OrdersBean.NewOrderId);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "timer3_Tick error:" + ex.ToString() + "\n" + ex.StackTrace,true);
            }
        }

        //主动提醒Waiter处理WebOrder
        private void RemindWebOrder(bool isToList)
        {
            // The timer is stopped so that modal dialogs opened here, while their message loops
            // run, cannot trigger this method again; it restarts at the end even after an
            // exception.
            timer3.Stop();
            try
            {
                if (OrderBiz.CheckWebOrder())
                {
                    HideForm();
                    DialogResult dr = DialogResult.Cancel;
                    OrdersBean.NewOrderId = 0;
                    // The first call shows the single new-order dialog; the follow-up calls show
                    // the full list instead.
                    if (isToList)
                    {
                        OrdersBean.IsProcessOrder = true;
                        using (var wlist = new WebOrderList())
                        {
                            dr = wlist.ShowDialog();
                        }
                    }
                    else
                    {

                        using (var gr = new NewWebOrder())
                        {
                            dr = gr.ShowDialog();
                        }
                    }

                    ShowForm();
                    OrdersBean.IsProcessOrder = false;

                    // The reminder dialog returns its choice through NewOrderId, and NewOrder
                    // opens it.
                    if (OrdersBean.NewOrderId != 0)
                        NewOrder(OrdersBean.NewOrderId);
                    else
                        OrderBiz.ClearCustomerInfo();

                    if (dr == DialogResult.OK)//则继续进行判断是否还有新订单
                    {
                        // After OK the check repeats in list mode, as long as web orders remain
                        // and the list keeps returning OK.
                        RemindWebOrder(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "RemindWebOrder error:" + ex.ToString() + "\n" + ex.StackTrace, true);
            }
            timer3.Start();
        }



        #region 充值卡

        private void btRecharge_Click(object sender, EventArgs e)
        {
            // The form stays hidden until the card builder closes.
            HideForm();
            using (var builderForm = new RechargeCardBuilderForm(""))
            {
                builderForm.ShowDialog();
            }
            ShowForm();
        }

        #endregion

        private void OrderStartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops reminders from popping up after the form has closed.
            timer3.Stop();
        }

        private void lblOnlinePayment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lblWaiterApp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnlAccount2.Hide();
            // Unlike the other back-office links, this one passes no shop id.
            string url = string.Format("{0}ShopAddService/WaiterAppView.aspx", Common.BackOfficeUrl);
            OpenAccountUrl("", url, "");
        }

        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            pnlAccount2.Hide();
        }

        private void btnFeedback_Click(object sender, EventArgs e)
        {
            // Opens the support address in the system's default handler.
            System.Diagnostics.Process.Start("https://support.pos-vendor.example");
        }
    }
}
