/*
 * Runs the hub screen shown after login. On load it checks the shop's registration and account
 * status, then reuses an open shift or starts a new one, recording it in LocalBean.ShiftId and
 * LocalBean.BusinessId. Buttons swap between overlapping system, set-up and business panels, or
 * hide this form and open order, table, kitchen or driver screens modally. When one of those
 * screens returns OK, EndOperate reads TempInputBean.CloseType to choose the next screen. Two
 * timers run: one blinks the billing button while the shop status is positive, and the other
 * re-checks shop status every sixty ticks and may force the lock dialog and close this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using Epos_DS.Forms;
using Epos_old.Forms;
using Epos_Order.Forms;
using Epos_Resource;
using Report.Forms;
using Table.Forms;

namespace Epos.Forms
{
    public class SystemForm : Form
    {
        #region Define

        /// <summary>
        /// Set only when load finds an open shift, so it stays 0 when load had to create one, and
        /// that 0 is what NewShift passes to FinishShift.
        /// </summary>
        private int _shiftId;
        /// <summary>
        /// Flipped on every timer1 tick to alternate the billing button's text colour.
        /// </summary>
        private bool _tick;

        /// <summary>
        /// One order screen is kept for the form's lifetime, so StartMenu calls ShowDialog on the
        /// same instance each time.
        /// </summary>
        private readonly OrderStartForm _otf = new OrderStartForm();
        /// <summary>
        /// ShowReport replaces this with a fresh ReportForm on each call.
        /// </summary>
        private ReportForm _sf = new ReportForm();
        private readonly DriverForm _df = new DriverForm();
        private readonly TableMainFormNew _tf = new TableMainFormNew();
        private readonly DeliStation.Forms.SetPrinterForm _spf = new DeliStation.Forms.SetPrinterForm();

        /// <summary>
        /// Counts one-second ticks of timerCheckShopStatu, and the status check runs when it is a
        /// positive multiple of 60.
        /// </summary>
        private int _checkShopTime;
        /// <summary>
        /// Created on the first top-up request, then reused for later ones.
        /// </summary>
        private Form _tpf;
        /// <summary>
        /// The lock dialog. Its fields _sStatu, _debtDate, _notRemind and _isShow are read and
        /// written directly by the load handler and the status timer.
        /// </summary>
        private LockForm _lf = new LockForm();
        #endregion

        #region Construct

        public SystemForm()
        {
            InitializeComponent();

            btnTA.Text = GetResource.GetNamebyKey("TA");
            btnPOS.Text = GetResource.GetNamebyKey("POS");
            btnSetUp.Text = GetResource.GetNamebyKey("Setup");
            btnDS.Text = GetResource.GetNamebyKey("DS");
            btnReport.Text = GetResource.GetNamebyKey("ShiftReport");
            btnTable.Text = GetResource.GetNamebyKey("Table");
            btnClearPhone.Text = GetResource.GetNamebyKey("ClearPhone");
            btnConfigPrinter.Text = GetResource.GetNamebyKey("ConfigWinPrinter");
            btnConfigPhone.Text = GetResource.GetNamebyKey("ConfigPhone");
            btnSetBack.Text = GetResource.GetNamebyKey("Return");
            btnBusiBack.Text = GetResource.GetNamebyKey("Return");

            btnBilling.Text = GetResource.GetNamebyKey("Billing");

            lbStaff.Text = StaffBean.StaffName;

            Disposed += SystemFormDisposed;

            // Overrides the layout, which starts this button hidden.
            btnTable.Visible = true;

            // Top-up requests raised anywhere through DelegateBiz arrive here, even while another
            // screen is open.
            DelegateBiz.OpenTopupEvent += OpenTopUpForm;
        }

        /// <summary>
        /// Casts _tpf back to TopUpForm because the field is declared as a plain Form.
        /// </summary>
        private void OpenTopUpForm(List<int> invoiceIds)
        {
            if (_tpf == null)
            {
                _tpf = new Epos_old.Forms.TopUpForm();
            }
            ((Epos_old.Forms.TopUpForm)_tpf).OpenTopUp(invoiceIds);
        }


        /// <summary>
        /// Runs from the Disposed event and releases the child forms this hub created.
        /// </summary>
        private void SystemFormDisposed(object sender, EventArgs e)
        {
            if (_otf != null) _otf.Dispose();
            if (_sf != null) _sf.Dispose();
            if (_sf != null) _sf.Dispose();
            if (_tf != null) _tf.Dispose();

            if (!IsDisposed) Dispose(true);
        }

        #endregion

        #region Button Method

        private void BtnTaClick(object sender, EventArgs e)
        {
            StartMenu();
        }

        /// <summary>
        /// 关闭时弹窗处理 _typeId[0=退出到登录界面；1=退出关闭程序；2=打开Driver Station；3=跳转google（预留）]
        /// </summary>
        /// <param name="typeId">时间返回值</param>
        private void EndOperate(int typeId)
        {
            // Resets CloseType before acting, so a screen that never sets it leaves 0 for the next
            // round.
            TempInputBean.CloseType = 0;
            // v true means ordering reopens after the switch. For example, case 2 leaves v true,
            // so StartMenu runs after the driver form closes. An unknown typeId also falls through
            // to StartMenu.
            bool v = true;
            switch (typeId)
            {
                case 0:     //退出到登录界面
                    v = false;
                    DialogResult = DialogResult.OK;
                    break;
                case 1:     //退出关闭程序
                    // If the report is confirmed, ShowReport sets ShiftId to 0 and v becomes
                    // false. If the report is cancelled, the shift stays open and ordering
                    // reopens.
                    ShowReport();
                    if (LocalBean.ShiftId == 0)
                        v = false;
                    break;
                case 2:     //打开Driver Station
                    JumpDriver();
                    break;
                case 3:     //跳转google（预留）
                    JumpGoogle();
                    break;
                case 4:     //返回点餐界面
                    v = false;
                    StartMenu();
                    break;
                case 5:     //点桌界面
                    v = false;
                    StartTable();
                    break;
            }
            if (v)
                StartMenu();
            else
                Visible = true;
        }

        /// <summary>
        /// Hides the hub and opens the order screen. Only an OK result continues into EndOperate,
        /// which may call StartMenu again, so repeated round trips nest these calls.
        /// </summary>
        private void StartMenu()
        {
            Hide();
            OrdersBean.IsTableFormProcess = false;
            var dr = _otf.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            EndOperate(TempInputBean.CloseType);
        }

        /// <summary>
        /// Same flow as StartMenu, but marks the order as table-driven before showing the table
        /// screen.
        /// </summary>
        private void StartTable()
        {
            Hide();
            OrdersBean.IsTableFormProcess = true;
            var dr = _tf.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            EndOperate(TempInputBean.CloseType);
        }

        /// <summary>
        /// Only an OK from the report closes the shift. The shift is finished and its statistics
        /// updated while ShiftId still holds the old id, then the id is zeroed and the hub returns
        /// OK.
        /// </summary>
        private void ShowReport()
        {
            _sf = new ReportForm();
            var show = _sf.ShowDialog();
            if (show != DialogResult.OK) return;

            ShiftBiz.FinishShift(LocalBean.ShiftId);
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            LocalBean.ShiftId = 0;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Flag 17 selects manager mode, and the mode decides which access id must pass before the
        /// driver form opens.
        /// </summary>
        private void JumpDriver()
        {
            var o = LocalBean.Gc(17, "IntFlag");
            // Equals on the boxed value matches only a short 1, so a value stored as int 1 would
            // not count, and DBNull counts as false.
            var b = o != DBNull.Value && o.Equals((short)1);
            if (b)
            {
                if (!CheckAccess(10)) return;
            }
            else
            {
                if (!CheckAccess(9)) return;
            }
            _df.SetIsManager(b);
            _df.ShowDialog();
        }

        /// <summary>
        /// When the current staff lacks the access id, an AccessForm is offered for it. An OK there
        /// passes this one call only and is not stored.
        /// </summary>
        private static bool CheckAccess(int accessId)
        {
            var check = AccessBiz.CheckAccess(accessId);
            if (!check)
            {
                var af = new AccessForm(accessId);
                if (af.ShowDialog() == DialogResult.OK)
                    check = true;
                af.Dispose();
            }
            return check;
        }

        private void JumpGoogle()
        {
        }

        /// <summary>
        /// Reconciles installed Windows printers with this POS's printer rows. Example: installed A
        /// and B, rows A (ID 5) and C (ID 7); A is marked as existing, B is listed as new and 7 as
        /// missing, so UpdateWinPrinter receives [B] and [7].
        /// </summary>
        private void BtnConfigPrinterClick(object sender, EventArgs e)
        {
            try
            {
                using (DataTable dt = PrinterDao.GetPrinterByPosId(Common.EposId))
                {
                    var newPrinterNames = new List<string>();
                    var missingPrinterIds = new List<int>();

                    foreach (string v in PrinterSettings.InstalledPrinters)
                    {
                        // The printer name goes through Common.Fliter before it is placed inside
                        // the quoted filter expression.
                        DataRow[] dr = dt.Select(string.Format("WinPrinterName = '{0}'", Common.Fliter(v)));
                        if (dr.Length == 0)
                        {
                            newPrinterNames.Add(v);
                        }
                        else
                        {
                            // Only the first matching row is marked, even if several rows carry
                            // the same name.
                            dr[0]["IsExist"] = true;
                        }
                    }

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Equals(false) matches only a boxed false. A DBNull IsExist is not
                        // treated as missing.
                        if (dt.Rows[i]["IsExist"].Equals(false))
                            missingPrinterIds.Add(Convert.ToInt32(dt.Rows[i]["ID"]));
                    }

                    PrinterDao.UpdateWinPrinter(newPrinterNames, missingPrinterIds);
                }

                MessageBox.Show(GetResource.GetNamebyKey("PhysicsPrinterConfigurationSuccess"));
            }
            catch
            {
                MessageBox.Show(GetResource.GetNamebyKey("PhysicsPrinterConfigurationFailure"));
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnDsClick(object sender, EventArgs e)
        {
            // Access 9 is checked here, and JumpDriver checks 9 or 10 again depending on the flag.
            if (!CheckAccess(9)) return;

            JumpDriver();
        }

        private void BtnTableClick(object sender, EventArgs e)
        {
            string defaultPrinterName;
            int defaultPrinterLogicId, defaultPrinterPosId;
            string winPrinterName;
            // The default printer's name, logic id and POS id are copied into TableBean before the
            // table screen opens.
            PrinterDao.GetDefaultPrinter(out defaultPrinterName, out defaultPrinterLogicId, out defaultPrinterPosId, out winPrinterName);

            TableBean.DefaultLogicPrinterId = defaultPrinterLogicId;
            TableBean.DefaultPrinterName = defaultPrinterName;
            TableBean.DefaultPrinterPosId = defaultPrinterPosId;
            StartTable();
        }

        private void BtnReportClick(object sender, EventArgs e)
        {
            if (!CheckAccess(3)) return;

            ShowReport();
        }

        #endregion

        private void ShowBusiness()
        {
            panel_BussNess.Visible = true;
        }

        /// <summary>
        /// Flag 93 equal to "1" picks the newer order list, and any other value or DBNull picks the
        /// older one. The list form is disposed before EndOperate runs.
        /// </summary>
        private void BtnKitchenClick(object sender, EventArgs e)
        {
            Hide();

            var o = LocalBean.Gc(93, "IntFlag");
            if (o != DBNull.Value && o.ToString().Equals("1"))
            {
                DialogResult dr;
                using (var nolf = new EposKS.Forms.NewOrderListForm())
                {
                    dr = nolf.ShowDialog();
                }
                if (dr != DialogResult.OK) return;
                EndOperate(TempInputBean.CloseType);
            }
            else
            {
                DialogResult dr;
                using (var olf = new EposKS.Forms.OrderListForm())
                {
                    dr = olf.ShowDialog();
                }
                if (dr != DialogResult.OK) return;
                EndOperate(TempInputBean.CloseType);
            }
        }

        private void SystemFormLoad(object sender, EventArgs e)
        {
            // Registration is checked first, so an expired registration can set DialogResult
            // before any shift work happens.
            CheckShopRegisterStatus();

            using (DataTable dt = ShiftBiz.CheckExistShift())
            {
                if (dt.Rows.Count == 0)//判断有无班次开启，没有开启班次系统开启一个班次
                {
                    NewShift();//创建新班次
                    ShowBusiness();
                }
                else
                {
                    // Only the first open shift row is used.
                    _shiftId = Convert.ToInt32(dt.Rows[0]["ID"]);
                    LocalBean.ShiftId = _shiftId;
                    LocalBean.BusinessId = LoginBiz.GetBusinessId(LocalBean.ShiftId);
                    ShowBusiness();
                }
                labBusId.Text = LocalBean.BusinessId.ToString();
                labStart.Text = LoginBiz.GetBusinessById(LocalBean.BusinessId);
                LoginForm.IsStart = true;
            }

            // Clears the mute so the debt reminder can appear at load.
            _lf._notRemind = false;
            timerCheckShopStatu.Enabled = true;
            CheckShopStatus();
            {
                ShopModel shopModel = LoginBiz.GetShopModel();
                _lf.SetStatu(shopModel.Status, shopModel.DebtAmount, shopModel.DebtDate, shopModel.AddDays);

                // && binds tighter than ||. Status 2 always shows the lock, while status 1 shows
                // it only when the debt date is over seven days past and not muted; for example, a
                // debt date ten days ago gives 10 > 7, so it shows.
                if (_lf._sStatu == 1 && _lf._debtDate.AddDays(7) < DateTime.Now && !_lf._notRemind || _lf._sStatu == 2)
                {
                    _lf._isShow = true;
                    _lf.ShowDialog();
                    _lf._isShow = false;

                    CheckShopStatus();

                    // A status still at 2 after the dialog closes the hub.
                    if (_lf._sStatu == 2)
                        DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// A positive shop status starts the blink and enables billing, and any other value stops
        /// the blink and disables billing.
        /// </summary>
        private void CheckShopStatus()
        {
            if (LoginBiz.GetShopStatu() > 0)
            {
                timer1.Enabled = true;
                btnBilling.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
                btnBilling.Enabled = false;
            }
        }

        /// <summary>
        /// When a business exists and the register row has a TextFlag, that text is parsed as an
        /// expiry date. An unparsable value leaves DateTime.MinValue, whose year is 1, so it is
        /// handled like an empty flag. Only status 0 with a real date opens the register lock.
        /// </summary>
        private void CheckShopRegisterStatus()
        {
            if (ShiftBiz.CheckExistBusiness())
            {
                DataTable dtRegister = LoginBiz.GetShopRegister();
                if (dtRegister != null && dtRegister.Rows.Count > 0)
                {
                    if (dtRegister.Rows[0]["TextFlag"].Equals(DBNull.Value) || dtRegister.Rows[0]["TextFlag"].ToString().Equals(""))
                    {
                        LoginBiz.UpdatePosUseDate();
                    }
                    else
                    {
                        int statu = dtRegister.Rows[0]["IntFlag"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dtRegister.Rows[0]["IntFlag"]);
                        DateTime expireDate;
                        DateTime.TryParse(dtRegister.Rows[0]["TextFlag"].ToString(), out expireDate);
                        if (expireDate.Year == 1)
                        {
                            LoginBiz.UpdatePosUseDate();
                        }
                        else
                        {
                            if (statu == 0)
                            {
                                var rlf = new RegisterLockForm();
                                rlf.SetStatu(statu, expireDate);
                                rlf.ShowDialog();
                                // The hub closes when the lock ends with status still 0 and no
                                // remaining time.
                                if (rlf.Statu == 0 && rlf.RemainTime <= 0)
                                    DialogResult = DialogResult.OK;
                            }
                        }

                    }
                }
            }
            else
            {
                LoginBiz.UpdatePosUseDate();
            }
        }

        /// <summary>
        /// Each retry calls FinishShift again with the same _shiftId and asks for another new
        /// shift, and retries continue until a non-zero business id comes back.
        /// </summary>
        private void NewShift()
        {
            ShiftBiz.FinishShift(_shiftId);
            LocalBean.ShiftId = ShiftBiz.NewShift();
            // Blocks the UI thread for one second before the business id lookup.
            Thread.Sleep(1000);
            int businessId = LoginBiz.GetBusinessId(LocalBean.ShiftId);
            if (businessId == 0)
            {
                NewShift();
                return;
            }
            LocalBean.BusinessId = businessId;
        }

        /// <summary>
        /// Both Return buttons share this handler and go back to the system panel.
        /// </summary>
        private void BtnBackClick(object sender, EventArgs e)
        {
            panel_System.Visible = true;

            panel_Set.Visible = false;
            panel_BussNess.Visible = false;
        }

        private void BtnSetUpClick(object sender, EventArgs e)
        {
            if (!CheckAccess(14)) return;

            panel_System.Visible = false;

            panel_Set.Visible = true;
            panel_BussNess.Visible = false;
        }

        private void BtnPosClick(object sender, EventArgs e)
        {
            panel_System.Visible = false;

            panel_Set.Visible = false;
            panel_BussNess.Visible = true;
        }

        private void BtnConfigPhoneClick(object sender, EventArgs e)
        {
            var a = LoginBiz.GetPosidAndIp();

            var biz = new TelMsgBiz();
            var ct = biz.UsbTelCount();
            if (ct > 0)
            {
                // The first element of the POS id/IP result is used as the POS id, together with
                // the detected USB phone count.
                var b = PosDao.InsertPhoneAndLine(Convert.ToInt32(a[0]), ct);
                MessageBox.Show(b ? GetResource.GetNamebyKey("PhoneRecordConfigurationSuccess") : GetResource.GetNamebyKey("PhoneRecordConfigurationFailure"));
            }
            else
            {
                MessageBox.Show(GetResource.GetNamebyKey("NoPhone"));
            }
        }

        private void BtnClearPhoneClick(object sender, EventArgs e)
        {
            // Clears all phone records without asking for confirmation.
            PosDao.ClearAllPhoneAndLine();
            MessageBox.Show(GetResource.GetNamebyKey("ClearPhoneRecordSuccess"));
        }

        private void BtPrintMenuClick(object sender, EventArgs e)
        {
            if (!CheckAccess(13)) return;

            var ff = new PrintMenuForm();
            ff.ShowDialog();
            ff.Dispose();
        }

        private void BtDeliClick(object sender, EventArgs e)
        {
            using (var deli = new DeliStation.Forms.DeliForm())
            {
                deli.ShowDialog();
            }
        }

        private void BtSetPrinterClick(object sender, EventArgs e)
        {
            _spf.ShowDialog();
        }

        private void btnBill_Click(object sender, EventArgs e)
        {
        }

        private void btnHowToPay_Click(object sender, EventArgs e)
        {
            BackOffice.OpenBackOffice(3);
        }

        /// <summary>
        /// timer1 fires every 500 ms, so one red-then-white cycle takes one second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            _tick = !_tick;
            btnBilling.ForeColor = _tick ? Color.Red : Color.White;
        }

        /// <summary>
        /// The form is stored in Common.billingForm so the status timer can tell that billing is
        /// open. BillPaid is reset after each visit.
        /// </summary>
        private void btnBilling_Click(object sender, EventArgs e)
        {
            Common.billingForm = new BillingForm();
            Common.billingForm.ShowDialog();
            Common.billingForm.Dispose();

            if (Common.BillPaid == 1)
                CheckShopStatus();
            Common.BillPaid = 0;
        }

        private void btnClose_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Trace: the check fires at 60, 120, …, 3600; the counter then reaches 3601, resets to 0
        /// on the next tick and climbs back to 60, so that gap is 61 ticks.
        /// </summary>
        private void timerCheckShopStatu_Tick(object sender, EventArgs e)
        {
            if (_checkShopTime >= 60 && _checkShopTime % 60 == 0)
            {
                LoginBiz.StopPos();
                CheckShopStatus();
                ShopModel shopModel = LoginBiz.GetShopModel();
                _lf.SetStatu(shopModel.Status, shopModel.DebtAmount, shopModel.DebtDate, shopModel.AddDays);

                if (_lf._sStatu == 1 && _lf._debtDate.AddDays(7) < DateTime.Now && !_lf._notRemind || _lf._sStatu == 2)
                {
                    // The lock dialog is not stacked over an already shown lock or an open billing
                    // or top-up form.
                    if (!_lf._isShow && (Common.billingForm == null || Common.billingForm.IsDisposed) && (Common.topUpForm == null || Common.topUpForm.IsDisposed))
                    {
                        _lf._isShow = true;
                        _lf.ShowDialog();
                        _lf._isShow = false;

                        CheckShopStatus();

                        if (_lf._sStatu == 2)
                        {
                            DialogResult = DialogResult.OK;
                            // Status 2 after the dialog both returns OK and disposes the hub.
                            Dispose();
                        }
                    }
                }
                else if (_lf._isShow)
                {
                    _lf.DialogResult = DialogResult.OK;
                }
            }

            _checkShopTime = _checkShopTime <= 3600 ? _checkShopTime += 1 : _checkShopTime = 0;
        }

        private void btnSetDisplay_Click(object sender, EventArgs e)
        {
            using (DisplayConfigForm dcf = new DisplayConfigForm())
            {
                dcf.ShowDialog();
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private System.Windows.Forms.Panel panel_System;
        private System.Windows.Forms.Button btnPOS;
        private System.Windows.Forms.Panel panel_BussNess;
        private System.Windows.Forms.Button btnTA;
        private System.Windows.Forms.Button btnConfigPrinter;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnDS;
        private System.Windows.Forms.Button btnTable;
        private System.Windows.Forms.Button btnSetUp;
        private System.Windows.Forms.Panel panel_Set;
        private System.Windows.Forms.Button btnSetBack;
        private System.Windows.Forms.Button btnBusiBack;
        private System.Windows.Forms.Button btnConfigPhone;

        /// <summary>
        /// 用户Label
        /// </summary>
        private Label lbStaff;

        private Button btPrintMenu;

        private Button btnClearPhone;
        private Button btnKitchen;
        private Label label1;
        private Label labStart;
        private Label label2;
        private Label labBusId;
        private Button btDeli;
        private Button btSetPrinter;

        private Button btnBill;
        private Button btnHowToPay;
        private System.Windows.Forms.Timer timer1;
        private Panel panel_Billing;
        private Button btnBilling;
        private Button btnBillingBack;
        private Button btnInvoice;
        private Button btnStatement;
        private EposControl.LeftArea leftArea1;
        private Panel pnlTitle;
        private Label label3;
        private EposControl.ButtonFork btnClose;
        private System.Windows.Forms.Timer timerCheckShopStatu;

        private Button btnSetDisplay;

        /// <summary>
        /// components owns both timers, so they are released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four panels share one location, and only panel_System starts visible, so toggling
        /// Visible swaps pages. timer1 ticks every 500 ms and timerCheckShopStatu every 1000 ms,
        /// and neither is enabled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemForm));
            this.panel_System = new System.Windows.Forms.Panel();
            this.btnBilling = new System.Windows.Forms.Button();
            this.btDeli = new System.Windows.Forms.Button();
            this.btnKitchen = new System.Windows.Forms.Button();
            this.btPrintMenu = new System.Windows.Forms.Button();
            this.btnPOS = new System.Windows.Forms.Button();
            this.btnSetUp = new System.Windows.Forms.Button();
            this.btnDS = new System.Windows.Forms.Button();
            this.panel_BussNess = new System.Windows.Forms.Panel();
            this.btnBusiBack = new System.Windows.Forms.Button();
            this.btnTable = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnTA = new System.Windows.Forms.Button();
            this.panel_Set = new System.Windows.Forms.Panel();
            this.btnSetDisplay = new System.Windows.Forms.Button();
            this.btSetPrinter = new System.Windows.Forms.Button();
            this.btnClearPhone = new System.Windows.Forms.Button();
            this.btnConfigPhone = new System.Windows.Forms.Button();
            this.btnSetBack = new System.Windows.Forms.Button();
            this.btnConfigPrinter = new System.Windows.Forms.Button();
            this.panel_Billing = new System.Windows.Forms.Panel();
            this.btnInvoice = new System.Windows.Forms.Button();
            this.btnStatement = new System.Windows.Forms.Button();
            this.btnBillingBack = new System.Windows.Forms.Button();
            this.btnHowToPay = new System.Windows.Forms.Button();
            this.btnBill = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.leftArea1 = new EposControl.LeftArea();
            this.timerCheckShopStatu = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new EposControl.ButtonFork();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbStaff = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labStart = new System.Windows.Forms.Label();
            this.labBusId = new System.Windows.Forms.Label();
            this.panel_System.SuspendLayout();
            this.panel_BussNess.SuspendLayout();
            this.panel_Set.SuspendLayout();
            this.panel_Billing.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_System
            // 
            this.panel_System.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.panel_System.Controls.Add(this.btnBilling);
            this.panel_System.Controls.Add(this.btDeli);
            this.panel_System.Controls.Add(this.btnKitchen);
            this.panel_System.Controls.Add(this.btPrintMenu);
            this.panel_System.Controls.Add(this.btnPOS);
            this.panel_System.Controls.Add(this.btnSetUp);
            this.panel_System.Controls.Add(this.btnDS);
            this.panel_System.Location = new System.Drawing.Point(450, 263);
            this.panel_System.Name = "panel_System";
            this.panel_System.Size = new System.Drawing.Size(320, 452);
            this.panel_System.TabIndex = 0;
            // 
            // btnBilling
            // 
            this.btnBilling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnBilling.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnBilling.FlatAppearance.BorderSize = 0;
            this.btnBilling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBilling.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBilling.ForeColor = System.Drawing.Color.White;
            this.btnBilling.Location = new System.Drawing.Point(61, 358);
            this.btnBilling.Name = "btnBilling";
            this.btnBilling.Size = new System.Drawing.Size(244, 44);
            this.btnBilling.TabIndex = 9;
            this.btnBilling.Text = "Billing";
            this.btnBilling.UseVisualStyleBackColor = false;
            this.btnBilling.Click += new System.EventHandler(this.btnBilling_Click);
            // 
            // btDeli
            // 
            this.btDeli.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btDeli.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btDeli.FlatAppearance.BorderSize = 0;
            this.btDeli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeli.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btDeli.ForeColor = System.Drawing.Color.White;
            this.btDeli.Location = new System.Drawing.Point(61, 301);
            this.btDeli.Name = "btDeli";
            this.btDeli.Size = new System.Drawing.Size(244, 44);
            this.btDeli.TabIndex = 8;
            this.btDeli.Text = "Deli Station";
            this.btDeli.UseVisualStyleBackColor = false;
            this.btDeli.Click += new System.EventHandler(this.BtDeliClick);
            // 
            // btnKitchen
            // 
            this.btnKitchen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnKitchen.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnKitchen.FlatAppearance.BorderSize = 0;
            this.btnKitchen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKitchen.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKitchen.ForeColor = System.Drawing.Color.White;
            this.btnKitchen.Location = new System.Drawing.Point(62, 244);
            this.btnKitchen.Name = "btnKitchen";
            this.btnKitchen.Size = new System.Drawing.Size(244, 44);
            this.btnKitchen.TabIndex = 5;
            this.btnKitchen.Text = "Kitchen Station";
            this.btnKitchen.UseVisualStyleBackColor = false;
            this.btnKitchen.Click += new System.EventHandler(this.BtnKitchenClick);
            // 
            // btPrintMenu
            // 
            this.btPrintMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btPrintMenu.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btPrintMenu.FlatAppearance.BorderSize = 0;
            this.btPrintMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPrintMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPrintMenu.ForeColor = System.Drawing.Color.White;
            this.btPrintMenu.Location = new System.Drawing.Point(62, 187);
            this.btPrintMenu.Name = "btPrintMenu";
            this.btPrintMenu.Size = new System.Drawing.Size(244, 44);
            this.btPrintMenu.TabIndex = 7;
            this.btPrintMenu.Text = "Print Menu";
            this.btPrintMenu.UseVisualStyleBackColor = false;
            this.btPrintMenu.Click += new System.EventHandler(this.BtPrintMenuClick);
            // 
            // btnPOS
            // 
            this.btnPOS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnPOS.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnPOS.FlatAppearance.BorderSize = 0;
            this.btnPOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPOS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPOS.ForeColor = System.Drawing.Color.White;
            this.btnPOS.Location = new System.Drawing.Point(61, 16);
            this.btnPOS.Name = "btnPOS";
            this.btnPOS.Size = new System.Drawing.Size(244, 44);
            this.btnPOS.TabIndex = 0;
            this.btnPOS.Text = "POS SYSTEM";
            this.btnPOS.UseVisualStyleBackColor = false;
            this.btnPOS.Click += new System.EventHandler(this.BtnPosClick);
            // 
            // btnSetUp
            // 
            this.btnSetUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnSetUp.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnSetUp.FlatAppearance.BorderSize = 0;
            this.btnSetUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetUp.ForeColor = System.Drawing.Color.White;
            this.btnSetUp.Location = new System.Drawing.Point(61, 73);
            this.btnSetUp.Name = "btnSetUp";
            this.btnSetUp.Size = new System.Drawing.Size(244, 44);
            this.btnSetUp.TabIndex = 6;
            this.btnSetUp.Text = "SET UP";
            this.btnSetUp.UseVisualStyleBackColor = false;
            this.btnSetUp.Click += new System.EventHandler(this.BtnSetUpClick);
            // 
            // btnDS
            // 
            this.btnDS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnDS.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnDS.FlatAppearance.BorderSize = 0;
            this.btnDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDS.ForeColor = System.Drawing.Color.White;
            this.btnDS.Location = new System.Drawing.Point(61, 130);
            this.btnDS.Name = "btnDS";
            this.btnDS.Size = new System.Drawing.Size(244, 44);
            this.btnDS.TabIndex = 4;
            this.btnDS.Text = "Driver Station";
            this.btnDS.UseVisualStyleBackColor = false;
            this.btnDS.Click += new System.EventHandler(this.BtnDsClick);
            // 
            // panel_BussNess
            // 
            this.panel_BussNess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.panel_BussNess.Controls.Add(this.btnBusiBack);
            this.panel_BussNess.Controls.Add(this.btnTable);
            this.panel_BussNess.Controls.Add(this.btnReport);
            this.panel_BussNess.Controls.Add(this.btnTA);
            this.panel_BussNess.Location = new System.Drawing.Point(450, 263);
            this.panel_BussNess.Name = "panel_BussNess";
            this.panel_BussNess.Size = new System.Drawing.Size(320, 316);
            this.panel_BussNess.TabIndex = 1;
            this.panel_BussNess.Visible = false;
            // 
            // btnBusiBack
            // 
            this.btnBusiBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnBusiBack.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnBusiBack.FlatAppearance.BorderSize = 0;
            this.btnBusiBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBusiBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBusiBack.ForeColor = System.Drawing.Color.White;
            this.btnBusiBack.Location = new System.Drawing.Point(61, 184);
            this.btnBusiBack.Name = "btnBusiBack";
            this.btnBusiBack.Size = new System.Drawing.Size(244, 44);
            this.btnBusiBack.TabIndex = 4;
            this.btnBusiBack.Text = "Return";
            this.btnBusiBack.UseVisualStyleBackColor = false;
            this.btnBusiBack.Click += new System.EventHandler(this.BtnBackClick);
            // 
            // btnTable
            // 
            this.btnTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnTable.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnTable.FlatAppearance.BorderSize = 0;
            this.btnTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTable.ForeColor = System.Drawing.Color.White;
            this.btnTable.Location = new System.Drawing.Point(61, 73);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(244, 44);
            this.btnTable.TabIndex = 1;
            this.btnTable.Text = "Table";
            this.btnTable.UseVisualStyleBackColor = false;
            this.btnTable.Visible = false;
            this.btnTable.Click += new System.EventHandler(this.BtnTableClick);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnReport.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnReport.FlatAppearance.BorderSize = 0;
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReport.ForeColor = System.Drawing.Color.White;
            this.btnReport.Location = new System.Drawing.Point(61, 130);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(244, 44);
            this.btnReport.TabIndex = 3;
            this.btnReport.Text = "Shift Report";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.BtnReportClick);
            // 
            // btnTA
            // 
            this.btnTA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnTA.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnTA.FlatAppearance.BorderSize = 0;
            this.btnTA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTA.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTA.ForeColor = System.Drawing.Color.White;
            this.btnTA.Location = new System.Drawing.Point(61, 16);
            this.btnTA.Name = "btnTA";
            this.btnTA.Size = new System.Drawing.Size(244, 44);
            this.btnTA.TabIndex = 0;
            this.btnTA.Text = "Take Away";
            this.btnTA.UseVisualStyleBackColor = false;
            this.btnTA.Click += new System.EventHandler(this.BtnTaClick);
            // 
            // panel_Set
            // 
            this.panel_Set.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.panel_Set.Controls.Add(this.btnSetDisplay);
            this.panel_Set.Controls.Add(this.btSetPrinter);
            this.panel_Set.Controls.Add(this.btnClearPhone);
            this.panel_Set.Controls.Add(this.btnConfigPhone);
            this.panel_Set.Controls.Add(this.btnSetBack);
            this.panel_Set.Controls.Add(this.btnConfigPrinter);
            this.panel_Set.Location = new System.Drawing.Point(450, 263);
            this.panel_Set.Name = "panel_Set";
            this.panel_Set.Size = new System.Drawing.Size(320, 370);
            this.panel_Set.TabIndex = 7;
            this.panel_Set.Visible = false;
            // 
            // btnSetDisplay
            // 
            this.btnSetDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnSetDisplay.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnSetDisplay.FlatAppearance.BorderSize = 0;
            this.btnSetDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDisplay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetDisplay.ForeColor = System.Drawing.Color.White;
            this.btnSetDisplay.Location = new System.Drawing.Point(61, 244);
            this.btnSetDisplay.Name = "btnSetDisplay";
            this.btnSetDisplay.Size = new System.Drawing.Size(244, 44);
            this.btnSetDisplay.TabIndex = 7;
            this.btnSetDisplay.Text = "Set Customer Display";
            this.btnSetDisplay.UseVisualStyleBackColor = false;
            this.btnSetDisplay.Click += new System.EventHandler(this.btnSetDisplay_Click);
            // 
            // btSetPrinter
            // 
            this.btSetPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btSetPrinter.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btSetPrinter.FlatAppearance.BorderSize = 0;
            this.btSetPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetPrinter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSetPrinter.ForeColor = System.Drawing.Color.White;
            this.btSetPrinter.Location = new System.Drawing.Point(61, 15);
            this.btSetPrinter.Name = "btSetPrinter";
            this.btSetPrinter.Size = new System.Drawing.Size(244, 44);
            this.btSetPrinter.TabIndex = 6;
            this.btSetPrinter.Text = "Set Deli Printer";
            this.btSetPrinter.UseVisualStyleBackColor = false;
            this.btSetPrinter.Click += new System.EventHandler(this.BtSetPrinterClick);
            // 
            // btnClearPhone
            // 
            this.btnClearPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnClearPhone.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnClearPhone.FlatAppearance.BorderSize = 0;
            this.btnClearPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearPhone.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearPhone.ForeColor = System.Drawing.Color.White;
            this.btnClearPhone.Location = new System.Drawing.Point(61, 186);
            this.btnClearPhone.Name = "btnClearPhone";
            this.btnClearPhone.Size = new System.Drawing.Size(244, 44);
            this.btnClearPhone.TabIndex = 5;
            this.btnClearPhone.UseVisualStyleBackColor = false;
            this.btnClearPhone.Click += new System.EventHandler(this.BtnClearPhoneClick);
            // 
            // btnConfigPhone
            // 
            this.btnConfigPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnConfigPhone.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnConfigPhone.FlatAppearance.BorderSize = 0;
            this.btnConfigPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigPhone.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfigPhone.ForeColor = System.Drawing.Color.White;
            this.btnConfigPhone.Location = new System.Drawing.Point(61, 129);
            this.btnConfigPhone.Name = "btnConfigPhone";
            this.btnConfigPhone.Size = new System.Drawing.Size(244, 44);
            this.btnConfigPhone.TabIndex = 4;
            this.btnConfigPhone.Text = "Config Phone Recorder";
            this.btnConfigPhone.UseVisualStyleBackColor = false;
            this.btnConfigPhone.Click += new System.EventHandler(this.BtnConfigPhoneClick);
            // 
            // btnSetBack
            // 
            this.btnSetBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnSetBack.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnSetBack.FlatAppearance.BorderSize = 0;
            this.btnSetBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetBack.ForeColor = System.Drawing.Color.White;
            this.btnSetBack.Location = new System.Drawing.Point(61, 301);
            this.btnSetBack.Name = "btnSetBack";
            this.btnSetBack.Size = new System.Drawing.Size(244, 44);
            this.btnSetBack.TabIndex = 3;
            this.btnSetBack.Text = "Return";
            this.btnSetBack.UseVisualStyleBackColor = false;
            this.btnSetBack.Click += new System.EventHandler(this.BtnBackClick);
            // 
            // btnConfigPrinter
            // 
            this.btnConfigPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnConfigPrinter.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnConfigPrinter.FlatAppearance.BorderSize = 0;
            this.btnConfigPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigPrinter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfigPrinter.ForeColor = System.Drawing.Color.White;
            this.btnConfigPrinter.Location = new System.Drawing.Point(61, 72);
            this.btnConfigPrinter.Name = "btnConfigPrinter";
            this.btnConfigPrinter.Size = new System.Drawing.Size(244, 44);
            this.btnConfigPrinter.TabIndex = 2;
            this.btnConfigPrinter.Text = "Config Win Printer";
            this.btnConfigPrinter.UseVisualStyleBackColor = false;
            this.btnConfigPrinter.Click += new System.EventHandler(this.BtnConfigPrinterClick);
            // 
            // panel_Billing
            // 
            this.panel_Billing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.panel_Billing.Controls.Add(this.btnInvoice);
            this.panel_Billing.Controls.Add(this.btnStatement);
            this.panel_Billing.Controls.Add(this.btnBillingBack);
            this.panel_Billing.Controls.Add(this.btnHowToPay);
            this.panel_Billing.Controls.Add(this.btnBill);
            this.panel_Billing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Billing.Location = new System.Drawing.Point(450, 263);
            this.panel_Billing.Name = "panel_Billing";
            this.panel_Billing.Size = new System.Drawing.Size(320, 370);
            this.panel_Billing.TabIndex = 60;
            this.panel_Billing.Visible = false;
            // 
            // btnInvoice
            // 
            this.btnInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnInvoice.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnInvoice.FlatAppearance.BorderSize = 0;
            this.btnInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInvoice.ForeColor = System.Drawing.Color.White;
            this.btnInvoice.Location = new System.Drawing.Point(56, 187);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(244, 44);
            this.btnInvoice.TabIndex = 12;
            this.btnInvoice.Text = "Invoice";
            this.btnInvoice.UseVisualStyleBackColor = false;
            // 
            // btnStatement
            // 
            this.btnStatement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnStatement.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnStatement.FlatAppearance.BorderSize = 0;
            this.btnStatement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStatement.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStatement.ForeColor = System.Drawing.Color.White;
            this.btnStatement.Location = new System.Drawing.Point(56, 130);
            this.btnStatement.Name = "btnStatement";
            this.btnStatement.Size = new System.Drawing.Size(244, 44);
            this.btnStatement.TabIndex = 11;
            this.btnStatement.Text = "Statement";
            this.btnStatement.UseVisualStyleBackColor = false;
            // 
            // btnBillingBack
            // 
            this.btnBillingBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnBillingBack.BackgroundImage = global::Epos.Properties.Resources.btnGreyBg_244_44;
            this.btnBillingBack.FlatAppearance.BorderSize = 0;
            this.btnBillingBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillingBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnBillingBack.ForeColor = System.Drawing.Color.White;
            this.btnBillingBack.Location = new System.Drawing.Point(56, 244);
            this.btnBillingBack.Name = "btnBillingBack";
            this.btnBillingBack.Size = new System.Drawing.Size(244, 44);
            this.btnBillingBack.TabIndex = 10;
            this.btnBillingBack.Text = "Return";
            this.btnBillingBack.UseVisualStyleBackColor = false;
            // 
            // btnHowToPay
            // 
            this.btnHowToPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnHowToPay.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnHowToPay.FlatAppearance.BorderSize = 0;
            this.btnHowToPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHowToPay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHowToPay.ForeColor = System.Drawing.Color.White;
            this.btnHowToPay.Location = new System.Drawing.Point(56, 73);
            this.btnHowToPay.Name = "btnHowToPay";
            this.btnHowToPay.Size = new System.Drawing.Size(244, 44);
            this.btnHowToPay.TabIndex = 9;
            this.btnHowToPay.Text = "How to pay";
            this.btnHowToPay.UseVisualStyleBackColor = false;
            this.btnHowToPay.Click += new System.EventHandler(this.btnHowToPay_Click);
            // 
            // btnBill
            // 
            this.btnBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(39)))), ((int)(((byte)(174)))), ((int)(((byte)(97)))));
            this.btnBill.BackgroundImage = global::Epos.Properties.Resources.btnGreenBg_244_44;
            this.btnBill.FlatAppearance.BorderSize = 0;
            this.btnBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBill.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnBill.ForeColor = System.Drawing.Color.White;
            this.btnBill.Location = new System.Drawing.Point(56, 16);
            this.btnBill.Name = "btnBill";
            this.btnBill.Size = new System.Drawing.Size(244, 44);
            this.btnBill.TabIndex = 8;
            this.btnBill.Text = "Pay bill by credit card";
            this.btnBill.UseVisualStyleBackColor = false;
            this.btnBill.Click += new System.EventHandler(this.btnBill_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // leftArea1
            // 
            this.leftArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.leftArea1.Location = new System.Drawing.Point(0, 0);
            this.leftArea1.Name = "leftArea1";
            this.leftArea1.Size = new System.Drawing.Size(250, 768);
            this.leftArea1.TabIndex = 61;
            // 
            // timerCheckShopStatu
            // 
            this.timerCheckShopStatu.Interval = 1000;
            this.timerCheckShopStatu.Tick += new System.EventHandler(this.timerCheckShopStatu_Tick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(964, 15);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.TabIndex = 64;
            this.btnClose.Load += new System.EventHandler(this.btnClose_Load);
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.pnlTitle.BackgroundImage = global::Epos.Properties.Resources.titleBg2;
            this.pnlTitle.Controls.Add(this.label3);
            this.pnlTitle.Controls.Add(this.lbStaff);
            this.pnlTitle.Controls.Add(this.label2);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.labStart);
            this.pnlTitle.Controls.Add(this.labBusId);
            this.pnlTitle.Location = new System.Drawing.Point(243, 123);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(751, 49);
            this.pnlTitle.TabIndex = 63;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(530, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 17);
            this.label3.TabIndex = 60;
            this.label3.Text = "Operator:";
            // 
            // lbStaff
            // 
            this.lbStaff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.lbStaff.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbStaff.ForeColor = System.Drawing.Color.White;
            this.lbStaff.Location = new System.Drawing.Point(610, 23);
            this.lbStaff.Name = "lbStaff";
            this.lbStaff.Size = new System.Drawing.Size(95, 14);
            this.lbStaff.TabIndex = 55;
            this.lbStaff.Text = "OpName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(92, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 17);
            this.label2.TabIndex = 58;
            this.label2.Text = "BusinessID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(297, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 17);
            this.label1.TabIndex = 56;
            this.label1.Text = "BusinessCycle:";
            // 
            // labStart
            // 
            this.labStart.AutoSize = true;
            this.labStart.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labStart.ForeColor = System.Drawing.Color.White;
            this.labStart.Location = new System.Drawing.Point(420, 23);
            this.labStart.Name = "labStart";
            this.labStart.Size = new System.Drawing.Size(88, 17);
            this.labStart.TabIndex = 57;
            this.labStart.Text = "labStart";
            // 
            // labBusId
            // 
            this.labBusId.AutoSize = true;
            this.labBusId.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labBusId.ForeColor = System.Drawing.Color.White;
            this.labBusId.Location = new System.Drawing.Point(190, 23);
            this.labBusId.Name = "labBusId";
            this.labBusId.Size = new System.Drawing.Size(88, 17);
            this.labBusId.TabIndex = 59;
            this.labBusId.Text = "labBusId";
            // 
            // SystemForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))));
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.leftArea1);
            this.Controls.Add(this.panel_System);
            this.Controls.Add(this.panel_Set);
            this.Controls.Add(this.panel_BussNess);
            this.Controls.Add(this.panel_Billing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SystemForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SystemFormLoad);
            this.panel_System.ResumeLayout(false);
            this.panel_BussNess.ResumeLayout(false);
            this.panel_Set.ResumeLayout(false);
            this.panel_Billing.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
