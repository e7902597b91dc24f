/*
 * Runs the delivery dispatch screen: drivers are split into IN and OUT button panels, open
 * delivery orders are listed 18 per page as order buttons, and the operator moves order buttons
 * from flpOrders into flpSelectOrders for the chosen driver before confirming with the dispatch
 * button. The constructor loads DriverBean.DriverList once and applies settings. Load and every
 * timer tick rebuild the order panels from DriverDao. DriverClick and the order-button handlers
 * share _driverId and _outId to decide whether orders may be moved. Every order button's Name
 * holds its order ID, which the ID list, the stale-button cleanup and the lookup all depend on.
 */
namespace Epos_DS.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Epos.DAL.Bean;
    using Epos.DAL.Biz;
    using Epos.DAL.Common;
    using Epos.DAL.Dao;
    using Epos_Resource;
    using EposControl;

    using Epos_old.Forms;

    public class DriverForm : Form
    {
        /// <summary>
        /// True when LocalBean.Gc(17, "IntFlag") converts to 0. It picks which drivers GetDrivers
        /// loads, shows or hides Sort and Check-in, and makes dispatch call ChangeDriverQueue.
        /// </summary>
        private bool _isAutoDriver;
        /// <summary>
        /// Scroll step position for the selected-orders panel; reset to 0 together with _maxIndex
        /// on Load, and BtnDownClick does nothing while _maxIndex is 0.
        /// </summary>
        private int _index = 0;
        private int _maxIndex = 0;
        /// <summary>
        /// Total order pages, recomputed by every BindLvOrders call; _currentPage below is
        /// zero-based.
        /// </summary>
        private int _pageCount;
        private int _currentPage;
        /// <summary>
        /// -1 means no driver; BtnGoClick refuses -1 and order clicks refuse any value of 0 or
        /// less. BindLvDriver sets it to the first listed driver.
        /// </summary>
        private int _driverId = -1;
        /// <summary>
        /// Order clicks are ignored while this is above 0; DriverClick puts it back to -1.
        /// </summary>
        private int _outId = -1;
        /// <summary>
        /// In/out time of the driver last shown in the status panel, used by Timer1Tick to keep the
        /// "minutes ago" text current.
        /// </summary>
        private DateTime _goTime;
        /// <summary>
        /// Pixel heights of scroll steps: BtnUpClick subtracts the first _index entries,
        /// BtnDownClick reads entry _index-1.
        /// </summary>
        private List<int> _flpHeight = new List<int>();
        private bool _isManage;
        /// <summary>
        /// Most orders flpSelectOrders may hold; 10 when the setting is DBNull.
        /// </summary>
        private readonly int _driverDeliverMax = LocalBean.Gc(19, "IntFlag").Equals(DBNull.Value) ? 10 : Convert.ToInt32(LocalBean.Gc(19, "IntFlag"));
        /// <summary>
        /// Becomes true once BindPanl has run, so the timer only rewrites lbInTime after a driver
        /// was shown.
        /// </summary>
        private bool _isShowTime;

        public DriverForm()
        {
            // InitDriverData must follow InitializeComponent, because it replaces the timer
            // interval and Sort button visibility set there.
            _currentPage = 0;
            InitializeComponent();
            this.InitDriverData();
            this.btnView.Text = GetResource.GetNamebyKey("GoogleMap");
            this.btnExit.Text = GetResource.GetNamebyKey("Close");
            // These labels show the same minute thresholds that AddControl compares order age
            // against for black and red.
            this.lbBlack.Text = "OverTime(M):" + LocalBean.Gc(46, "IntFlag");
            this.lbRed.Text = "OverTime(M):" + LocalBean.Gc(47, "IntFlag");
        }

        /// <summary>
        /// When true, Report and Sort open without the access check; it must be set before those
        /// buttons are used.
        /// </summary>
        public void SetIsManager(bool isManager)
        {
            this._isManage = isManager;
        }

        /// <summary>
        /// BindLvDriver runs before BindLvOrders so a default _driverId exists before the order
        /// buttons appear.
        /// </summary>
        private void DriverFormLoad(object sender, EventArgs e)
        {
            DriverBean.InitDate();
            _index = _maxIndex = 0;
            BindLvDriver();
            BindLvOrders();
            this.lb_Time.Text = string.Format("{0:hh:mm dd/MMM/yyyy}", DateTime.Now);
        }

        private void InitDriverData()
        {
            // The setting is in minutes and is converted to milliseconds: 3 gives 180000; DBNull
            // gives one minute.
            this.timer1.Interval = LocalBean.Gc(42, "intFlag").Equals(DBNull.Value) ? 60000 : Convert.ToInt32(LocalBean.Gc(42, "intFlag")) * 60000;
            // One chained assignment gives both buttons and _isAutoDriver the same value.
            this.btnSort.Visible = this.BtnCheckIn.Visible = _isAutoDriver = Common.ToInt32(LocalBean.Gc(17, "IntFlag")).Equals(0);
            // DriverList is only filled while empty, so later openings of the form reuse the list
            // already held in DriverBean.
            if (DriverBean.DriverList.Count == 0)
            {
                using (DataTable dt = DriverDao.GetDrivers(_isAutoDriver))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // IsIn is true only when the column holds a boxed true; DBNull or false
                        // yield false.
                        DriverBean.StDriverStaff staff =
                            new DriverBean.StDriverStaff
                                {
                                    DriverId = Convert.ToInt32(dr["ID"]),
                                    DriverName = dr["Name"].ToString(),
                                    IsIn = dr["IsIn"].Equals(true)
                                };
                        DriverBean.DriverList.Add(staff);
                    }
                }
            }
        }

        private void BtnExitClick(object sender, EventArgs e)
        {
            // Orders still sitting in the selection panel are passed back to DriverDao before the
            // form closes with OK.
            string ids = GetSelectIdList();
            if (ids.Length > 0)
            {
                DriverDao.CancelSelectedOrder(ids);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Joins the Names of DriverOrderButton children with commas, e.g. "12,15"; returns an
        /// empty string when none are selected.
        /// </summary>
        private string GetSelectIdList()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Control c in flpSelectOrders.Controls)
            {
                if (c is DriverOrderButton)
                {
                    sb.Append("," + c.Name);
                }
            }
            if (sb.Length > 0)
            {
                // Drops the leading comma added by the first Append.
                sb.Remove(0, 1);
            }
            return sb.ToString();
        }

        private void BtnGoClick(object sender, EventArgs e)
        {
            // Needs at least one selected order and a driver, then a Yes from the operator.
            if (flpSelectOrders.Controls.Count == 0 || _driverId == -1)
            {
                return;
            }
            if (MessageBox.Show(@"Are you Sure?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            string ids = GetSelectIdList();
            // Records the dispatch for the driver and all selected order IDs before messages are
            // sent.
            DriverDao.CreateDriverReportDetail(_driverId, ids);

            using (DataTable dts = DriverDao.GetTraceNumByOrderId(ids))
            {
                if (dts != null && dts.Rows.Count != 0)
                {
                    for (int i = 0; i < dts.Rows.Count; i++)
                    {
                        // One message per row returned for the dispatched orders; EmailText joins
                        // cost, delivery charge and name with '&', e.g. "25.50&2.00&Name".
                        SendMessageBiz.StMessage info = default(SendMessageBiz.StMessage);
                        info.Phone = dts.Rows[i]["TraceNum"].ToString();
                        info.PlanId = -2;
                        info.StaffId = Convert.ToInt32(dts.Rows[i]["WebOrderID"]);
                        info.OrderId = Convert.ToInt32(dts.Rows[i]["OrderID"]);
                        info.Email = dts.Rows[i]["Email"].ToString();
                        info.EmailText = dts.Rows[i]["Cost"] + "&" + dts.Rows[i]["DeliveryCharge"] + "&" + dts.Rows[i]["Name"];
                        info.MessagText = "3";
                        SendMessageBiz.Send(info);
                    }
                }
            }

            if (_isAutoDriver)
            {
                DriverBean.ChangeDriverQueue(_driverId, false);
            }
            // Both order panels are cleared before rebinding, so FindOrderControl finds nothing
            // and BindLvOrders builds fresh buttons for the remaining orders.
            _driverId = -1;
            Common.ControlClear(flpSelectOrders.Controls, true);
            BindLvDriver();
            Common.ControlClear(flpOrders.Controls, true);
            BindLvOrders();
        }

        /// <summary>
        /// Rebuilds the driver buttons; each button's Name is the driver ID, which DriverClick and
        /// DriverOutClick parse back.
        /// </summary>
        private void BindLvDriver()
        {
            Common.ControlClear(this.flpDrivers.Controls, true);
            Common.ControlClear(flpOutDriver.Controls, true);
            foreach (DriverBean.StDriverStaff staff in DriverBean.DriverList)
            {
                if (staff.IsIn)
                {
                    this.flpDrivers.Controls.Add(Common.BuildButton(staff.DriverId.ToString(), staff.DriverName, 132, 49, this.DriverClick));
                }
                else
                {
                    flpOutDriver.Controls.Add(Common.BuildButton(staff.DriverId.ToString(), staff.DriverName, 132, 49, DriverOutClick));
                }
            }
            // Defaults the next dispatch to the first DriverList entry, taken whether that driver
            // is in or out.
            if (DriverBean.DriverList.Count > 0)
            {
                this.lbDriver.Text = DriverBean.DriverList[0].DriverName;
                this._driverId = DriverBean.DriverList[0].DriverId;
            }
        }

        /// <summary>
        /// Opens the status dialog for an OUT driver; afterwards the selection panel is emptied and
        /// orders and drivers are rebound, so remaining orders reappear in flpOrders.
        /// </summary>
        private void DriverOutClick(object sender, EventArgs e)
        {
            using (DriverStatus frm = new DriverStatus(int.Parse(((Button)sender).Name), _isAutoDriver))
            {
                frm.ShowDialog();
                Common.ControlClear(flpSelectOrders.Controls, true);
                BindLvOrders();
                BindLvDriver();
            }
        }

        /// <summary>
        /// Highlights the clicked driver, shows its status details, and returns every previously
        /// selected order to flpOrders so a selection never carries over to another driver.
        /// </summary>
        private void DriverClick(object sender, EventArgs e)
        {
            this.ClearButtonColor();
            this.btnGo.Enabled = true;
            Button btn = (Button)sender;
            lbDriver.Text = lbName.Text = btn.Text;
            btn.BackColor = Color.Red;
            this._driverId = int.Parse(btn.Name);
            this.BindPanl(_driverId);
            int i;
            // Walks backwards because each pass removes a control, which would shift later indexes
            // in a forward loop.
            for (i = flpSelectOrders.Controls.Count - 1; i >= 0; i--)
            {
                DriverOrderButton dob = (DriverOrderButton)flpSelectOrders.Controls[i];
                flpSelectOrders.Controls.Remove(dob);
                DriverBean.AddDrb(dob, flpOrders);
            }
            _outId = -1;

            BindLvOrders();

        }

        /// <summary>
        /// Resets the highlight on both driver panels; every child is cast to Button.
        /// </summary>
        private void ClearButtonColor()
        {
            for (int i = this.flpDrivers.Controls.Count - 1; i >= 0; i--)
            {
                Button btn = (Button)this.flpDrivers.Controls[i];
                btn.BackColor = System.Drawing.SystemColors.Control;
            }
            for (int i = flpOutDriver.Controls.Count - 1; i >= 0; i--)
            {
                Button btn = (Button)flpOutDriver.Controls[i];
                btn.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Fills the status panel from DriverBean.SelectDriver; the minutes count is truncated,
        /// e.g. in/out at 14:00 and now 14:37:50 shows 37.
        /// </summary>
        private void BindPanl(int id)
        {
            DriverBean.StDriverStaff staff = DriverBean.SelectDriver(id);
            lbName.Text = staff.StaffNo + "/" + staff.DriverName;
            lbSignTime.Text = string.Format("{0:t}", staff.SignTime);
            lbInOut.Text = staff.IsIn ? "IN@:" : "OUT@:";
            lbInTime.Text = string.Format("{0:t}", staff.InOutTime) + " " + ((int)(DateTime.Now - staff.InOutTime).TotalMinutes) + " Minutes ago";
            _goTime = staff.InOutTime;
            _isShowTime = true;
        }

        /// <summary>
        /// Prev stops at page 0 and Next at the last page; both then rebuild the order list for the
        /// new page.
        /// </summary>
        private void BtnPrevClick(object sender, EventArgs e)
        {
            if (_currentPage == 0)
            {
                return;
            }
            _currentPage--;
            BindLvOrders();
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            if (_currentPage >= _pageCount - 1)
            {
                return;
            }
            _currentPage++;
            BindLvOrders();
        }

        /// <summary>
        /// Fetches one page of 18 orders; table 1 row 0 "Num" holds the total order count.
        /// </summary>
        private void BindLvOrders()
        {
            using (DataSet ds = DriverDao.GetDeliveryOrder(_currentPage, 18))
            {
                lbnowpage.Text = (_currentPage + 1).ToString();
                // Page count rounds up and is at least 1: 40 orders gives 40/18 = 2, remainder 4,
                // so 3 pages; 36 gives 2; 0 gives 0, raised to 1.
                _pageCount = Convert.ToInt32(ds.Tables[1].Rows[0]["Num"]) / 18;
                if (Convert.ToInt32(ds.Tables[1].Rows[0]["Num"]) % 18 != 0 || _pageCount == 0)
                {
                    _pageCount++;
                }
                btnPrev.Visible = _currentPage != 0;
                btnNext.Visible = _pageCount > 1 && _currentPage < _pageCount - 1;
                lball.Text = _pageCount.ToString();
                // Buttons for orders missing from this page are removed first; each remaining row
                // then updates its existing button or gets a new one.
                ClearControl(ds.Tables[0]);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Control ch = FindOrderControl(dr["ID"].ToString());
                    AddControl(dr, ch);
                }
            }
        }

        /// <summary>
        /// Removes buttons whose Name is not an ID in the fetched page, in both panels, so selected
        /// orders off the current page are dropped too.
        /// </summary>
        private void ClearControl(DataTable dt)
        {
            for (int i = 0; i < flpSelectOrders.Controls.Count; i++)
            {
                // The filter reads like "ID = 12", so it relies on button Names being numeric
                // order IDs.
                if (dt.Select(string.Format("ID = {0}", flpSelectOrders.Controls[i].Name)).Length == 0)
                {
                    flpSelectOrders.Controls.Remove(flpSelectOrders.Controls[i]);
                    // Steps back after a removal so the control that moved into this index is
                    // checked too.
                    i--;
                }
            }
            for (int i = 0; i < flpOrders.Controls.Count; i++)
            {
                if (dt.Select(string.Format("ID = {0}", flpOrders.Controls[i].Name)).Length == 0)
                {
                    flpOrders.Controls.Remove(flpOrders.Controls[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// Searches the selected panel before the order list; returns null when neither holds a
        /// button with that ID.
        /// </summary>
        private Control FindOrderControl(string orderId)
        {
            Control ch = null;
            foreach (Control c in flpSelectOrders.Controls)
            {
                if (c.Name.Equals(orderId))
                {
                    ch = c;
                    break;
                }
            }
            if (ch == null)
            {
                foreach (Control c in flpOrders.Controls)
                {
                    if (c.Name.Equals(orderId))
                    {
                        ch = c;
                        break;
                    }
                }
            }
            return ch;
        }

        private void AddControl(DataRow dr, Control ch = null)
        {
            // The shop delivery charge comes from FloatFlag setting 48 or 49, picked by
            // DriverBean.IsNowInArea on the order's creation time.
            decimal sdc = DriverBean.IsNowInArea(Convert.ToDateTime(dr["CreatedTime"])) ? Convert.ToDecimal(LocalBean.Gc(48, "FloatFlag")) : Convert.ToDecimal(LocalBean.Gc(49, "FloatFlag"));
            TimeSpan sp = DateTime.Now - Convert.ToDateTime(dr["CreatedTime"]);
            // Green by default, black past the first threshold, red past the second; the red test
            // runs last so it wins. With thresholds 20 and 40, age 30 is black and age 45 is red.
            Color c = Color.FromArgb(0, 192, 0);
            if (sp.TotalMinutes > Convert.ToDouble(LocalBean.Gc(46, "IntFlag")))
            {
                c = Color.Black;
            }
            if (sp.TotalMinutes > Convert.ToDouble(LocalBean.Gc(47, "IntFlag")))
            {
                c = Color.Red;
            }
            if (ch == null)
            {
                // New buttons take their Name from the order ID, which every ID lookup in this
                // form depends on; the click handler is wired only here.
                DriverOrderButton dob = new DriverOrderButton(dr["InDayNumber"].ToString(), dr["Name"].ToString(), dr["Address"].ToString(), Convert.ToInt32(sp.TotalMinutes), Convert.ToDecimal(dr["DeliveryCharge"]), sdc, dr["PhoneNumber"].ToString(), Convert.ToDecimal(dr["Cost"]))
                    {
                        StatuColor = c,
                        Name = Convert.ToString(dr["ID"])
                    };
                dob.OnDriverOrderClick += this.DrbOnDriverOrderClick;
                this.flpOrders.Controls.Add(dob);
            }
            else
            {
                // An existing button keeps its data and only gets a fresh colour and age;
                // Convert.ToInt32 rounds the minutes to nearest, ties to even.
                DriverOrderButton dob = (DriverOrderButton)ch;
                dob.StatuColor = c;
                dob.ExistTime = Convert.ToInt32(sp.TotalMinutes);
            }
        }

        /// <summary>
        /// Toggles an order button between the two panels, but only with a driver chosen and _outId
        /// not above 0.
        /// </summary>
        private void DrbOnDriverOrderClick(object sender, EventArgs e)
        {
            if (_driverId <= 0 || _outId > 0)
            {
                return;
            }
            DriverOrderButton dob = (DriverOrderButton)sender;
            // Adding is blocked at _driverDeliverMax selected orders; moving an order back is
            // always allowed.
            if (dob.Parent == flpOrders && flpSelectOrders.Controls.Count >= _driverDeliverMax)
            {
                return;
            }
            if (dob.Parent == flpOrders)
            {
                flpOrders.Controls.Remove(dob);
                DriverBean.AddDrb(dob, flpSelectOrders);   
            }
            else
            {
                flpSelectOrders.Controls.Remove(dob);
                DriverBean.AddDrb(dob, flpOrders);
            }
        }

        private void BtnViewClick(object sender, EventArgs e)
        {
            GoogleAddressForm frm = new GoogleAddressForm();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Runs CheckShift first, which may set DialogResult and close the form; the order list and
        /// clock are still refreshed on that tick.
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            CheckShift();
            BindLvOrders();
            this.lb_Time.Text = string.Format("{0:hh:mm dd/MMM/yyyy}", DateTime.Now);
            if (!_isShowTime)
            {
                return;
            }
            // Recomputes the elapsed minutes from _goTime so the status panel keeps counting
            // between driver clicks.
            lbInTime.Text = string.Format("{0:t}", _goTime) + " " + ((int)(DateTime.Now - _goTime).TotalMinutes) + " Minutes ago";
        }

        /// <summary>
        /// Returns when ShiftBiz reports the shift check as passing; otherwise closes the shift and
        /// the form.
        /// </summary>
        private void CheckShift()
        {
            if (ShiftBiz.CheckShiftFinish())
            {
                return;
            }
            TempInputBean.CloseType = 0;
            // UpdateStatic must receive the current ShiftId before it and BusinessId are zeroed.
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            LocalBean.ShiftId = 0;
            LocalBean.BusinessId = 0;
            DialogResult = DialogResult.OK;
        }

        private void BtnReportClick(object sender, EventArgs e)
        {
            // Access comes from the manager flag, AccessBiz.CheckAccess(10), or an OK from the
            // AccessForm dialog, tried in that order.
            bool hadAccess = _isManage || AccessBiz.CheckAccess(10);
            if (!hadAccess)
            {
                AccessForm accessmsg = new AccessForm(10);
                if (accessmsg.ShowDialog() == DialogResult.OK)
                {
                    hadAccess = true;
                }
                accessmsg.Dispose();
            }
            if (!hadAccess)
            {
                return;
            }
            DriverStationReportForm frm = new DriverStationReportForm();
            frm.ShowDialog();
            frm.Dispose();
            // Drivers are rebound after the report closes because it may change driver data.
            BindLvDriver();
        }

        private void BtnSortClick(object sender, EventArgs e)
        {
            bool hadAccess = _isManage || AccessBiz.CheckAccess(10);
            if (!hadAccess)
            {
                AccessForm accessmsg = new AccessForm(10);
                if (accessmsg.ShowDialog() == DialogResult.OK)
                {
                    hadAccess = true;
                }
                accessmsg.Dispose();
            }
            if (!hadAccess)
            {
                return;
            }
            DriverQueueForm frm = new DriverQueueForm();
            frm.ShowDialog();
            // Rebinding after the queue dialog shows the driver order it set.
            BindLvDriver();
            frm.Dispose();
        }

        private void BtnReturnClick(object sender, EventArgs e)
        {
        }

        private void BtnCheckInClick(object sender, EventArgs e)
        {
            // The sign-in dialog leaves the entered staff number in TempInputBean.TempInputStr; it
            // is looked up and added to DriverList.
            using (DriverSignFrom frm = new DriverSignFrom())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(TempInputBean.TempInputStr))
                    {
                        if (DriverBean.AddDriver(DriverDao.GetDriverName(TempInputBean.TempInputStr)))
                        {
                            BindLvDriver();
                        }
                        else
                        {
                            MessageBox.Show(@"Not a valid staff No.");
                        }
                        // Clearing the shared input keeps a later dialog from reusing this staff
                        // number.
                        TempInputBean.TempInputStr = "";
                    }
                }
            }
        }

        private void BtnStatusClick(object sender, EventArgs e)
        {
            // The panel only opens once lbName has text, i.e. after a driver was clicked; red
            // means shown, lime green hidden.
            pl_DriverStatus.Visible = !pl_DriverStatus.Visible && lbName.Text != "";
            BtnStatus.BackColor = pl_DriverStatus.Visible ? Color.Red : Color.LimeGreen;
            if (pl_DriverStatus.Visible)
            {
                pl_DriverStatus.Focus();
            }
        }

        private void BtnUpClick(object sender, EventArgs e)
        {
            if (_index <= 0)
            {
                return;
            }
            _index--;
            // DisplayRectangle.Y is zero or negative when scrolled, so negating it gives the
            // current scroll offset in pixels.
            int dy = flpSelectOrders.DisplayRectangle.Y * -1;
            for (int j = 0; j < _index; j++)
            {
                dy -= _flpHeight[j];
            }
            // Each PageChange call is counted as 5 pixels: offset 300 with a first step of 120 and
            // _index 1 gives 180 / 5 = 36 calls.
            int hgPage = dy / 5;
            for (int i = 0; i < hgPage; i++)
            {
                Common.PageChange(flpSelectOrders.Handle, 0);
            }
        }

        private void BtnDownClick(object sender, EventArgs e)
        {
            if (_maxIndex == 0)
            {
                return;
            }
            if (_index >= _maxIndex)
            {
                return;
            }
            _index++;
            // Scrolls forward by the height of the step just passed, again in 5-pixel calls.
            int hgPage = _flpHeight[_index-1] / 5;
            for (int i = 0; i < hgPage; i++)
            {
                Common.PageChange(flpSelectOrders.Handle, 1);
            }
        }

        /// <summary>
        /// components owns timer1, so disposing it stops the refresh timer.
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
        /// Lays out the form; the timer starts enabled at 1000 ms and Sort starts hidden, both
        /// later overridden by InitDriverData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnReport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.GBMsg = new System.Windows.Forms.GroupBox();
            this.lbRed = new System.Windows.Forms.Label();
            this.lbBlack = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flpSelectOrders = new System.Windows.Forms.FlowLayoutPanel();
            this.gbSelectOrder = new System.Windows.Forms.GroupBox();
            this.gbOrders = new System.Windows.Forms.GroupBox();
            this.flpOrders = new System.Windows.Forms.FlowLayoutPanel();
            this.flpDrivers = new System.Windows.Forms.FlowLayoutPanel();
            this.gbDriver = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbOut = new System.Windows.Forms.Label();
            this.flpOutDriver = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbIn = new System.Windows.Forms.Label();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lbnowpage = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lball = new System.Windows.Forms.Label();
            this.lbPage = new System.Windows.Forms.Label();
            this.lb_Time = new System.Windows.Forms.Label();
            this.BtnCheckIn = new System.Windows.Forms.Button();
            this.BtnReturn = new System.Windows.Forms.Button();
            this.gbNext = new System.Windows.Forms.GroupBox();
            this.lbDriver = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.BtnStatus = new System.Windows.Forms.Button();
            this.pl_DriverStatus = new System.Windows.Forms.Panel();
            this.lbInTime = new System.Windows.Forms.Label();
            this.lbInOut = new System.Windows.Forms.Label();
            this.lbSignTime = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.GBMsg.SuspendLayout();
            this.gbSelectOrder.SuspendLayout();
            this.gbOrders.SuspendLayout();
            this.gbDriver.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbNext.SuspendLayout();
            this.pl_DriverStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Red;
            this.btnExit.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.Location = new System.Drawing.Point(921, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(89, 56);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "CLOSE";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExitClick);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(70, 79);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(119, 58);
            this.btnGo.TabIndex = 5;
            this.btnGo.Text = "Driver Dispatch";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.BtnGoClick);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(112, 712);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(98, 49);
            this.btnView.TabIndex = 8;
            this.btnView.Text = "Google Map";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.BtnViewClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(5, 712);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(101, 49);
            this.btnReport.TabIndex = 10;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.BtnReportClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Red;
            this.label1.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 24);
            this.label1.TabIndex = 11;
            this.label1.Text = "lab";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 24);
            this.label2.TabIndex = 12;
            this.label2.Text = "lab";
            // 
            // GBMsg
            // 
            this.GBMsg.Controls.Add(this.lbRed);
            this.GBMsg.Controls.Add(this.lbBlack);
            this.GBMsg.Controls.Add(this.label1);
            this.GBMsg.Controls.Add(this.label2);
            this.GBMsg.Font = new System.Drawing.Font("新宋体", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GBMsg.Location = new System.Drawing.Point(13, -5);
            this.GBMsg.Name = "GBMsg";
            this.GBMsg.Size = new System.Drawing.Size(240, 75);
            this.GBMsg.TabIndex = 13;
            this.GBMsg.TabStop = false;
            // 
            // lbRed
            // 
            this.lbRed.AutoSize = true;
            this.lbRed.BackColor = System.Drawing.Color.Gainsboro;
            this.lbRed.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRed.ForeColor = System.Drawing.Color.Red;
            this.lbRed.Location = new System.Drawing.Point(76, 14);
            this.lbRed.Name = "lbRed";
            this.lbRed.Size = new System.Drawing.Size(38, 22);
            this.lbRed.TabIndex = 13;
            this.lbRed.Text = "lab";
            // 
            // lbBlack
            // 
            this.lbBlack.AutoSize = true;
            this.lbBlack.BackColor = System.Drawing.Color.LightGray;
            this.lbBlack.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBlack.Location = new System.Drawing.Point(76, 45);
            this.lbBlack.Name = "lbBlack";
            this.lbBlack.Size = new System.Drawing.Size(38, 22);
            this.lbBlack.TabIndex = 14;
            this.lbBlack.Text = "lab";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(688, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(227, 12);
            this.label3.TabIndex = 57;
            this.label3.Text = "CDC** = Customer Paid Delivery Charge";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(688, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 12);
            this.label4.TabIndex = 58;
            this.label4.Text = "SDC** = Shop Paid Delivery Charge";
            // 
            // flpSelectOrders
            // 
            this.flpSelectOrders.AutoScroll = true;
            this.flpSelectOrders.Location = new System.Drawing.Point(10, 18);
            this.flpSelectOrders.Margin = new System.Windows.Forms.Padding(0);
            this.flpSelectOrders.Name = "flpSelectOrders";
            this.flpSelectOrders.Size = new System.Drawing.Size(225, 447);
            this.flpSelectOrders.TabIndex = 59;
            // 
            // gbSelectOrder
            // 
            this.gbSelectOrder.Controls.Add(this.flpSelectOrders);
            this.gbSelectOrder.Location = new System.Drawing.Point(766, 223);
            this.gbSelectOrder.Margin = new System.Windows.Forms.Padding(0);
            this.gbSelectOrder.Name = "gbSelectOrder";
            this.gbSelectOrder.Size = new System.Drawing.Size(244, 479);
            this.gbSelectOrder.TabIndex = 60;
            this.gbSelectOrder.TabStop = false;
            this.gbSelectOrder.Text = "Select Orders";
            // 
            // gbOrders
            // 
            this.gbOrders.Controls.Add(this.flpOrders);
            this.gbOrders.Location = new System.Drawing.Point(320, 76);
            this.gbOrders.Name = "gbOrders";
            this.gbOrders.Size = new System.Drawing.Size(443, 627);
            this.gbOrders.TabIndex = 61;
            this.gbOrders.TabStop = false;
            this.gbOrders.Text = "Exist Orders";
            // 
            // flpOrders
            // 
            this.flpOrders.AutoScroll = true;
            this.flpOrders.Location = new System.Drawing.Point(3, 18);
            this.flpOrders.Margin = new System.Windows.Forms.Padding(0);
            this.flpOrders.Name = "flpOrders";
            this.flpOrders.Size = new System.Drawing.Size(429, 593);
            this.flpOrders.TabIndex = 0;
            // 
            // flpDrivers
            // 
            this.flpDrivers.Location = new System.Drawing.Point(2, 39);
            this.flpDrivers.Name = "flpDrivers";
            this.flpDrivers.Size = new System.Drawing.Size(140, 579);
            this.flpDrivers.TabIndex = 62;
            // 
            // gbDriver
            // 
            this.gbDriver.Controls.Add(this.groupBox2);
            this.gbDriver.Controls.Add(this.groupBox1);
            this.gbDriver.Location = new System.Drawing.Point(5, 77);
            this.gbDriver.Name = "gbDriver";
            this.gbDriver.Size = new System.Drawing.Size(309, 626);
            this.gbDriver.TabIndex = 62;
            this.gbDriver.TabStop = false;
            this.gbDriver.Text = "Driver List";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbOut);
            this.groupBox2.Controls.Add(this.flpOutDriver);
            this.groupBox2.Location = new System.Drawing.Point(152, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(148, 615);
            this.groupBox2.TabIndex = 67;
            this.groupBox2.TabStop = false;
            // 
            // lbOut
            // 
            this.lbOut.AutoSize = true;
            this.lbOut.Font = new System.Drawing.Font("新宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOut.Location = new System.Drawing.Point(55, 12);
            this.lbOut.Name = "lbOut";
            this.lbOut.Size = new System.Drawing.Size(42, 20);
            this.lbOut.TabIndex = 65;
            this.lbOut.Text = "OUT";
            // 
            // flpOutDriver
            // 
            this.flpOutDriver.Location = new System.Drawing.Point(3, 39);
            this.flpOutDriver.Name = "flpOutDriver";
            this.flpOutDriver.Size = new System.Drawing.Size(140, 567);
            this.flpOutDriver.TabIndex = 63;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flpDrivers);
            this.groupBox1.Controls.Add(this.lbIn);
            this.groupBox1.Location = new System.Drawing.Point(5, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 609);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            // 
            // lbIn
            // 
            this.lbIn.AutoSize = true;
            this.lbIn.Font = new System.Drawing.Font("新宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIn.Location = new System.Drawing.Point(55, 12);
            this.lbIn.Name = "lbIn";
            this.lbIn.Size = new System.Drawing.Size(31, 20);
            this.lbIn.TabIndex = 64;
            this.lbIn.Text = "IN";
            // 
            // btnSort
            // 
            this.btnSort.Location = new System.Drawing.Point(216, 712);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(98, 49);
            this.btnSort.TabIndex = 63;
            this.btnSort.Text = "Sort";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Visible = false;
            this.btnSort.Click += new System.EventHandler(this.BtnSortClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(570, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(94, 49);
            this.btnNext.TabIndex = 64;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(461, 7);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 49);
            this.btnPrev.TabIndex = 65;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // lbnowpage
            // 
            this.lbnowpage.AutoSize = true;
            this.lbnowpage.Location = new System.Drawing.Point(531, 63);
            this.lbnowpage.Name = "lbnowpage";
            this.lbnowpage.Size = new System.Drawing.Size(11, 12);
            this.lbnowpage.TabIndex = 66;
            this.lbnowpage.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(568, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 67;
            this.label5.Text = "/";
            // 
            // lball
            // 
            this.lball.AutoSize = true;
            this.lball.Location = new System.Drawing.Point(593, 63);
            this.lball.Name = "lball";
            this.lball.Size = new System.Drawing.Size(11, 12);
            this.lball.TabIndex = 68;
            this.lball.Text = "0";
            // 
            // lbPage
            // 
            this.lbPage.AutoSize = true;
            this.lbPage.Location = new System.Drawing.Point(481, 63);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(35, 12);
            this.lbPage.TabIndex = 69;
            this.lbPage.Text = "Page:";
            // 
            // lb_Time
            // 
            this.lb_Time.AutoSize = true;
            this.lb_Time.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Time.ForeColor = System.Drawing.Color.Red;
            this.lb_Time.Location = new System.Drawing.Point(259, 27);
            this.lb_Time.Name = "lb_Time";
            this.lb_Time.Size = new System.Drawing.Size(181, 22);
            this.lb_Time.TabIndex = 70;
            this.lb_Time.Text = "19:20 31/May/2010";
            // 
            // BtnCheckIn
            // 
            this.BtnCheckIn.Location = new System.Drawing.Point(320, 712);
            this.BtnCheckIn.Name = "BtnCheckIn";
            this.BtnCheckIn.Size = new System.Drawing.Size(99, 49);
            this.BtnCheckIn.TabIndex = 71;
            this.BtnCheckIn.Text = "Driver Check in";
            this.BtnCheckIn.UseVisualStyleBackColor = true;
            this.BtnCheckIn.Click += new System.EventHandler(this.BtnCheckInClick);
            // 
            // BtnReturn
            // 
            this.BtnReturn.Location = new System.Drawing.Point(426, 712);
            this.BtnReturn.Name = "BtnReturn";
            this.BtnReturn.Size = new System.Drawing.Size(99, 49);
            this.BtnReturn.TabIndex = 72;
            this.BtnReturn.Text = "Driver Return";
            this.BtnReturn.UseVisualStyleBackColor = true;
            this.BtnReturn.Click += new System.EventHandler(this.BtnReturnClick);
            // 
            // gbNext
            // 
            this.gbNext.Controls.Add(this.lbDriver);
            this.gbNext.Controls.Add(this.label6);
            this.gbNext.Controls.Add(this.btnGo);
            this.gbNext.Location = new System.Drawing.Point(766, 77);
            this.gbNext.Name = "gbNext";
            this.gbNext.Size = new System.Drawing.Size(244, 143);
            this.gbNext.TabIndex = 73;
            this.gbNext.TabStop = false;
            this.gbNext.Text = "Next Dispatch";
            // 
            // lbDriver
            // 
            this.lbDriver.AutoSize = true;
            this.lbDriver.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDriver.Location = new System.Drawing.Point(102, 34);
            this.lbDriver.Name = "lbDriver";
            this.lbDriver.Size = new System.Drawing.Size(0, 16);
            this.lbDriver.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(24, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Driver:";
            // 
            // BtnStatus
            // 
            this.BtnStatus.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnStatus.Location = new System.Drawing.Point(533, 712);
            this.BtnStatus.Name = "BtnStatus";
            this.BtnStatus.Size = new System.Drawing.Size(100, 49);
            this.BtnStatus.TabIndex = 74;
            this.BtnStatus.Text = "Driver Status";
            this.BtnStatus.UseVisualStyleBackColor = false;
            this.BtnStatus.Click += new System.EventHandler(this.BtnStatusClick);
            // 
            // pl_DriverStatus
            // 
            this.pl_DriverStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl_DriverStatus.Controls.Add(this.lbInTime);
            this.pl_DriverStatus.Controls.Add(this.lbInOut);
            this.pl_DriverStatus.Controls.Add(this.lbSignTime);
            this.pl_DriverStatus.Controls.Add(this.label7);
            this.pl_DriverStatus.Controls.Add(this.lbName);
            this.pl_DriverStatus.Location = new System.Drawing.Point(382, 563);
            this.pl_DriverStatus.Name = "pl_DriverStatus";
            this.pl_DriverStatus.Size = new System.Drawing.Size(417, 142);
            this.pl_DriverStatus.TabIndex = 75;
            this.pl_DriverStatus.Visible = false;
            // 
            // lbInTime
            // 
            this.lbInTime.AutoSize = true;
            this.lbInTime.Font = new System.Drawing.Font("新宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInTime.Location = new System.Drawing.Point(106, 96);
            this.lbInTime.Name = "lbInTime";
            this.lbInTime.Size = new System.Drawing.Size(0, 20);
            this.lbInTime.TabIndex = 4;
            // 
            // lbInOut
            // 
            this.lbInOut.AutoSize = true;
            this.lbInOut.Font = new System.Drawing.Font("新宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInOut.Location = new System.Drawing.Point(40, 96);
            this.lbInOut.Name = "lbInOut";
            this.lbInOut.Size = new System.Drawing.Size(53, 20);
            this.lbInOut.TabIndex = 3;
            this.lbInOut.Text = "IN@:";
            // 
            // lbSignTime
            // 
            this.lbSignTime.AutoSize = true;
            this.lbSignTime.Font = new System.Drawing.Font("新宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignTime.Location = new System.Drawing.Point(106, 55);
            this.lbSignTime.Name = "lbSignTime";
            this.lbSignTime.Size = new System.Drawing.Size(0, 20);
            this.lbSignTime.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("新宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(14, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "Start@:";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("新宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(63, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 19);
            this.lbName.TabIndex = 0;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(776, 712);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(101, 49);
            this.btnUp.TabIndex = 17;
            this.btnUp.Text = "UP";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.BtnUpClick);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(906, 712);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(104, 49);
            this.btnDown.TabIndex = 18;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.BtnDownClick);
            // 
            // DriverForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.pl_DriverStatus);
            this.Controls.Add(this.BtnStatus);
            this.Controls.Add(this.gbNext);
            this.Controls.Add(this.BtnReturn);
            this.Controls.Add(this.BtnCheckIn);
            this.Controls.Add(this.lb_Time);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.lbPage);
            this.Controls.Add(this.lball);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbnowpage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gbDriver);
            this.Controls.Add(this.gbOrders);
            this.Controls.Add(this.gbSelectOrder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.GBMsg);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DriverForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DriverFormLoad);
            this.GBMsg.ResumeLayout(false);
            this.GBMsg.PerformLayout();
            this.gbSelectOrder.ResumeLayout(false);
            this.gbOrders.ResumeLayout(false);
            this.gbDriver.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbNext.ResumeLayout(false);
            this.gbNext.PerformLayout();
            this.pl_DriverStatus.ResumeLayout(false);
            this.pl_DriverStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox GBMsg;
        private System.Windows.Forms.Label lbRed;
        private System.Windows.Forms.Label lbBlack;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Orders chosen for the current driver; each child is a DriverOrderButton named by order
        /// ID.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpSelectOrders;
        private System.Windows.Forms.GroupBox gbSelectOrder;
        private System.Windows.Forms.GroupBox gbOrders;
        /// <summary>
        /// Orders not yet chosen on the current page, also named by order ID.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpOrders;
        /// <summary>
        /// Buttons for drivers marked IN, each named by driver ID; flpOutDriver holds the OUT
        /// drivers.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpDrivers;
        private System.Windows.Forms.GroupBox gbDriver;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lbnowpage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lball;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Label lb_Time;
        private System.Windows.Forms.Button BtnCheckIn;
        private System.Windows.Forms.Button BtnReturn;
        private System.Windows.Forms.FlowLayoutPanel flpOutDriver;
        private System.Windows.Forms.Label lbOut;
        private System.Windows.Forms.Label lbIn;
        private System.Windows.Forms.GroupBox gbNext;
        private System.Windows.Forms.Label lbDriver;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BtnStatus;
        /// <summary>
        /// Status panel for the last clicked driver, toggled by BtnStatus.
        /// </summary>
        private System.Windows.Forms.Panel pl_DriverStatus;
        private System.Windows.Forms.Label lbInOut;
        private System.Windows.Forms.Label lbSignTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbInTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
    }
}
