/*
 * Drives a dining-table screen: it loads area and table data through TableBiz into the static
 * TableBean, lays out a paged row of area buttons, shows free, busy and total counts for the
 * current area and draws the table map into pbTable. InitForm is the common reload path, called on
 * load, by timer1 and after dialogs that may change tables or orders. Clicking the map resolves a
 * table, may ask for a staff login, then either manages the table's existing order or starts a new
 * type-5 order with seats numbered table * 100 + n. Three timers poll in the background: timer1
 * reloads, timer2 raises web-order reminders when _isShowWebOrderForm allows it, and timer3 counts
 * web orders and sweeps waiter orders. OrdersBean.IsProcessOrder and OrdersBean.NewOrderId are
 * shared with child dialogs to coordinate these order flows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Order.Forms;
using Epos_Resource;
using Epos_old.Forms;

namespace Table.Forms
{
    public partial class TableMainFormNew : Form
    {
        /// <summary>
        /// Order screen used by NewOrder for every order whose OrderType is not 5; it is kept as a
        /// field and shown again on each call, which works because Windows Forms hides rather than
        /// disposes a form closed after ShowDialog.
        /// </summary>
        private readonly Epos_Order.Forms.OrderMainForm _omfTk = new OrderMainForm();
        /// <summary>
        /// Seat numbers for an auto-assigned new order, each built as TableId * 100 + seat, so
        /// table 12 with three guests gives 1201, 1202 and 1203; cleared before each fill.
        /// </summary>
        private readonly List<int> _seatNoList = new List<int>();

        /// <summary>
        /// True only while BtAreaClick rebuilds the map, so that BuildTableMap resets
        /// TableBean.TableId when the area changes.
        /// </summary>
        private bool _isChangeArea;

        /// <summary>
        /// Gate for the timer2 web-order reminder; handlers that open dialogs set it false first
        /// and true afterwards so a reminder cannot pop up over their dialog.
        /// </summary>
        private bool _isShowWebOrderForm;
        /// <summary>
        /// Countdown of timer3 ticks; when it reaches 0 the web-order count is fetched and it is
        /// reset to 5, giving one query per five 1-second ticks.
        /// </summary>
        private int _checkSep = 5;
        /// <summary>
        /// Area page capacity in buttons, matching pnArea's eight columns; two of these cells go to
        /// Prev and Next once paging is needed.
        /// </summary>
        private readonly int[] _pageSize = {8};
        /// <summary>
        /// Paging state for the area buttons: PageStart is the first DtArea row shown and PageEnd
        /// is one past the last row actually placed.
        /// </summary>
        private readonly PageSet _areaPage = new PageSet(0, 8);
        /// <summary>
        /// Paging state read and written by FillButton and BtPageClick; both set it from _areaPage
        /// before use.
        /// </summary>
        private PageSet _ps = new PageSet(0, 0);
        /// <summary>
        /// Last web-order count from OrderBiz.GetWebOrdersNums, refreshed by timer3 and checked by
        /// timer2 and by the Web Order button display.
        /// </summary>
        private int _webOrderNum;
        /// <summary>
        /// Order screen for table orders (OrderType 5) and for DelegateBiz.ShowOrderMainEvent;
        /// reused across calls and disposed in Dispose.
        /// </summary>
        readonly Epos_Order.Forms.OrderMainForm _omf = new OrderMainForm(true);
        public TableMainFormNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the three timers, builds the screen and subscribes to ShowOrderMainEvent, which
        /// FormClosed undoes. The default printer is looked up only while TableBean has none cached
        /// (id 0), so later loads reuse the cached ids.
        /// </summary>
        private void TableMainFormNew_Load(object sender, EventArgs e)
        {
            _isShowWebOrderForm = true;
            // GetTableRefreshTime is taken as seconds and Interval needs milliseconds, so a value
            // of 30 becomes 30000.
            timer1.Interval = Common.GetTableRefreshTime * 1000;
            timer1.Enabled = true;
            timer2.Enabled = true;
            timer3.Enabled = true;
            InitForm();
            DelegateBiz.ShowOrderMainEvent += DelegateBizShowOrderMain;
            if (TableBean.DefaultLogicPrinterId == 0)
            {
                string printerName;
                int logicPrinterId;
                int posPrinterId;
                string deviceName;
                PrinterDao.GetDefaultPrinter(out printerName, out logicPrinterId, out posPrinterId, out deviceName);
                TableBean.DefaultLogicPrinterId = logicPrinterId;
                TableBean.DefaultPrinterPosId = posPrinterId;
            }
        }

        /// <summary>
        /// Reloads configuration and rebuilds the screen from TableBean: area buttons, status
        /// counts and the table map when at least one area exists; otherwise an empty state with
        /// Table Set disabled, no map and all counts at 0.
        /// </summary>
        private void InitForm()
        {
            TableBiz.LoadConfig();
            Common.ControlClear(pnArea.Controls, true);
            if (TableBean.DtArea != null && TableBean.DtArea.Rows.Count > 0)
            {
                btnTableSet.Enabled = true;
                // FillButton pages through _ps, so it is pointed at the area paging state before
                // the buttons are built.
                _ps = _areaPage;
                FillButton(pnArea, "Area", 1, TableBean.DtArea, 0, _pageSize[0], _pageSize[0]);
                BindTabStatu();
                BuildTableMap();
            }
            else
            {
                btnTableSet.Enabled = false;
                pbTable.Image = null;
                labFree.Text = "0";
                labBusy.Text = "0";
                labTotal.Text = "0";
            }
            // The recharge button is shown only when the IntFlag value from LocalBean.Gc is
            // non-null and equals 1; the DBNull test comes first because Convert.ToInt32 throws on
            // DBNull.
            if (!LocalBean.Gc(113, "IntFlag").Equals(DBNull.Value))
            {
                if (Convert.ToInt32(LocalBean.Gc(113, "IntFlag")).Equals(1))
                {
                    btRecharge.Visible = true;
                }
            }
        }

        /// <summary>
        /// Colours the Free and Busy buttons from the first two DtTableColor rows and counts the
        /// current area's tables in DtTable by TableStatuID: 1 for free, 2 for busy, and every row
        /// of the area for the total.
        /// </summary>
        private void BindTabStatu()
        {
            if (TableBean.DtTableColor != null && TableBean.DtTableColor.Rows.Count > 0)
            {
                // The first character of RGBString is dropped and FF is prepended as alpha, so
                // "#3366CC" becomes FF3366CC, parsed as hex into a fully opaque colour.
                btnFree.BackColor = Color.FromArgb(Convert.ToInt32("FF" + TableBean.DtTableColor.Rows[0]["RGBString"].ToString().Remove(0, 1), 16));
                btnBusy.BackColor = Color.FromArgb(Convert.ToInt32("FF" + TableBean.DtTableColor.Rows[1]["RGBString"].ToString().Remove(0, 1), 16));
            }
            // The counts come from DtTable as loaded by the last InitForm and ignore the Free/Busy
            // filter used for the map.
            labFree.Text =
                TableBean.DtTable.Select(string.Format("AreaID = '{0}' AND TableStatuID = 1 ",
                                                       TableBean.AreaId)).Length.ToString();
            labBusy.Text =
                TableBean.DtTable.Select(string.Format("AreaID = '{0}' AND TableStatuID = 2 ",
                                                       TableBean.AreaId)).Length.ToString();
            labTotal.Text =
                TableBean.DtTable.Select(string.Format("AreaID = '{0}' ",
                                                       TableBean.AreaId)).Length.ToString();
        }
        /// <summary>
        /// 生成按钮
        /// </summary>
        /// <param name="btName">按钮名称主要区分Tag</param>
        /// <param name="btText">按钮内容</param>
        /// <param name="btType">按钮类型</param>
        /// <param name="isSelect">是否可选择</param>
        private Button BuildBt(string btName, string btText, int btType, bool isSelect)
        {
            // The button type picks the click handler: 1 for area, 2 for seat and 5 for paging;
            // any other type gets no handler.
            EventHandler ev = null;
            switch (btType)
            {
                case 1:
                    ev = BtAreaClick;
                    break;
                case 2:
                    ev = BtSeatClick;
                    break;
                case 5:
                    ev = BtPageClick;
                    break;
            }
            // Selected buttons are red and others dark slate blue; BtAreaClick relies on these two
            // colours when it moves the selection.
            return Common.BuildButton(btName, btText, 95, 42, isSelect ? Color.Red : Color.DarkSlateBlue, Color.Gold,
                                      new Padding(3), ev);
        }
        /// <summary>
        /// 将按钮添加到相应的位置
        /// </summary>
        /// <param name="ch">放置按钮的容器</param>
        /// <param name="pageName">页面名称，用于区分两个容器</param>
        /// <param name="fillType">fillType 1: 区域 2：桌号. </param>
        /// <param name="colCount">控件列数.</param>
        private void FillButton(TableLayoutPanel ch, string pageName, int fillType, DataTable dtPage, int row,
                                int pageSize, int colCount)
        {

            // Old buttons are removed first, so each call shows exactly one page.
            Common.ControlClear(ch.Controls, true);
            // Paging is needed when rows remain after this page or an earlier page exists; then
            // the last two columns hold Prev and Next and only pageSize - 2 data buttons fit. With
            // 10 areas on the first page, 0 + 8 < 10, so 6 areas are shown.
            bool isSetting = (_ps.PageStart + pageSize < dtPage.Rows.Count || _ps.PageStart > 0);
            if (isSetting)
            {
                pageSize -= 2;
            }
            Button bt;
            // Middle page: Prev and Next are both enabled. The three tests use the reduced
            // pageSize and exclude each other, so at most one pair of paging buttons is added.
            if (_ps.PageStart + pageSize < dtPage.Rows.Count && _ps.PageStart > 0)
            {
                //下一页按钮
                bt = BuildBt(pageName + "PageNext", GetResource.GetNamebyKey("Next"), 5, false);
                bt.Enabled = true;
                ch.Controls.Add(bt, colCount - 1, row);
                //上一页按钮
                bt = BuildBt(pageName + "PagePrev", GetResource.GetNamebyKey("Prev"), 5, false);
                bt.Enabled = true;
                ch.Controls.Add(bt, colCount - 2, row);
            }
            // Last page: Next is added disabled and grey so it still occupies its cell.
            if (_ps.PageStart + pageSize >= dtPage.Rows.Count && _ps.PageStart > 0)
            {
                //下一页按钮
                bt = BuildBt(pageName + "PageNext", GetResource.GetNamebyKey("Next"), 5, false);
                bt.Enabled = false;
                bt.BackColor = Color.Gray;
                ch.Controls.Add(bt, colCount - 1, row);
                //上一页按钮
                bt = BuildBt(pageName + "PagePrev", GetResource.GetNamebyKey("Prev"), 5, false);
                bt.Enabled = true;
                ch.Controls.Add(bt, colCount - 2, row);
            }
            // First page with more rows after it: Prev is added disabled and grey.
            if (_ps.PageStart + pageSize < dtPage.Rows.Count && _ps.PageStart <= 0)
            {

                //下一页按钮
                bt = BuildBt(pageName + "PageNext", GetResource.GetNamebyKey("Next"), 5, false);
                bt.Enabled = true;
                ch.Controls.Add(bt, colCount - 1, row);
                //上一页按钮
                bt = BuildBt(pageName + "PagePrev", GetResource.GetNamebyKey("Prev"), 5, false);
                bt.Enabled = false;
                bt.BackColor = Color.Gray;
                ch.Controls.Add(bt, colCount - 2, row);
            }

            // Data buttons run from PageStart up to the reduced pageSize or the end of the table;
            // the panel puts each one in the next free cell, after the paging buttons already
            // fixed in the last two columns.
            int i = _ps.PageStart;
            _ps.PageEnd = i + pageSize;
            while (i < _ps.PageEnd && i < dtPage.Rows.Count)
            {
                bool isSelect = false;
                string btnName = "";
                string text = "";
                // Only fillType 1 (areas) sets a name and text; the button name is the area ID,
                // which BtAreaClick parses back, and the current AreaId is drawn as selected.
                if (fillType == 1)
                {
                    btnName = dtPage.Rows[i]["ID"].ToString();
                    text = dtPage.Rows[i]["AreaName"].ToString();
                    if (dtPage.Rows[i]["ID"].Equals(TableBean.AreaId))
                    {
                        isSelect = true;
                    }
                }

                bt = BuildBt(btnName, text, 1, isSelect);
                ch.Controls.Add(bt);
                i++;
            }
            
            // PageEnd becomes one past the last row placed, for example 6 on the first page of 10
            // areas, and the next Next click uses it as the new PageStart.
            _ps.PageEnd = i;

        }

        /// <summary>
        /// Moves the area page forward or back and redraws pnArea. Next starts the new page at the
        /// previous PageEnd; Prev steps back by pageSize - 2, the number of area buttons on a paged
        /// page, and clamps at 0.
        /// </summary>
        private void BtPageClick(object sender, EventArgs e)
        {
            var bt = (Button)sender;
            int dtRowCount = 0;
            int pageSize = 0;
            if (bt == null)
            {
                return;
            }
            switch (bt.Name)
            {
                // Both names fall through to the same setup; any other name leaves dtRowCount at
                // 0, so Next does nothing.
                case "AreaPageNext":

                case "AreaPagePrev":
                    _ps = _areaPage;
                    dtRowCount = TableBean.DtArea.Rows.Count;
                    pageSize = _pageSize[0];

                    break;
            }

            if (bt.Name.EndsWith("Next"))
            {
                if (_ps.PageEnd < dtRowCount)
                {
                    _ps.PageStart = _ps.PageEnd;
                  
                    FillButton(pnArea, "Area", 1, TableBean.DtArea, 0, _pageSize[0], _pageSize[0]);
                }
            }
            else
            {
                if (_ps.PageStart > 0)
                {
                    // With 20 areas the pages start at 0, 6, 12 and 18. Prev from 18 gives 18 - 8
                    // + 2 = 12, while from 6 the test 6 - 8 + 1 = -1 sends it back to 0, where the
                    // first page again shows 6 buttons.
                    if (_ps.PageStart - pageSize + 1 <= 0)
                    {
                        _ps.PageStart = 0;
                    }
                    else
                    {
                        _ps.PageStart = _ps.PageStart - pageSize + 2;
                    }
                    
                    FillButton(pnArea, "Area", 1, TableBean.DtArea, 0, _pageSize[0], _pageSize[0]);
                }
            }
        }
        /// <summary>
        /// 切换区域操作
        /// </summary>
        private void BtAreaClick(object sender, EventArgs e)
        {
            // Area button names are the area IDs set by FillButton, so int.Parse recovers the
            // area.
            var bt = (Button)sender;
            int areaId = int.Parse(bt.Name);
            // Clicking the already selected area returns here, so the chosen TableId is kept.
            if (areaId == TableBean.AreaId)
            {
                return;
            }

            // The old selection is recoloured only if its button is on the current page; Find
            // matches the control Name, which is the area ID.
            if (pnArea.Controls.Find(TableBean.AreaId.ToString(), true).Length > 0)
            {
                pnArea.Controls.Find(TableBean.AreaId.ToString(), true)[0].BackColor = Color.DarkSlateBlue;
            }
            TableBean.AreaId = areaId;
            // _isChangeArea is raised only around this call so that BuildTableMap clears
            // TableBean.TableId for the new area.
            _isChangeArea = true;
            BuildTableMap();
            _isChangeArea = false;
            bt.BackColor = Color.Red;
            BindTabStatu();
        }
        /// <summary>
        /// 切换座位时的操作
        /// </summary>
        private static void BtSeatClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新座位图
        /// </summary>
        private void BuildTableMap()
        {
            // With no areas there is no map; the image is cleared, which makes PbTableClick return
            // at once.
            if (TableBean.DtArea == null || TableBean.DtArea.Rows.Count <= 0)
            {
                pbTable.Image = null;
                return;
            }
            pbTable.Image = DrawTable.BuildImg();
            if (_isChangeArea)
            {
                TableBean.TableId = 0;
            }
        }

        /// <summary>
        /// Asks for confirmation; any result other than Cancel sets DialogResult to OK, which
        /// closes the form when it was opened with ShowDialog. Web-order reminders are held off
        /// while the confirmation is open.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            _isShowWebOrderForm = false;
            using (var getmsg = new ConfirmForm("ExitMenuMessage", 4))
            {
                DialogResult dr = getmsg.ShowDialog();
                if (dr != DialogResult.Cancel)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            _isShowWebOrderForm = true;
        }

        /// <summary>
        /// Hides this form while AreaSet is open and rebuilds everything only if that dialog
        /// returns OK.
        /// </summary>
        private void BtnAreaSetClick(object sender, EventArgs e)
        {
            _isShowWebOrderForm = false;
            using (var areaSet = new AreaSet())
            {
                Hide();
                if (areaSet.ShowDialog() == DialogResult.OK)
                {
                    InitForm();
                }
                Show();
            }
            _isShowWebOrderForm = true;
        }

        /// <summary>
        /// Turns a click on the map into a table choice and starts the matching order flow.
        /// </summary>
        private void PbTableClick(object sender, EventArgs e)
        {
            if (pbTable.Image == null)
            {
                return;
            }
            _isShowWebOrderForm = false;
            // A mouse click raises the PictureBox Click with MouseEventArgs, whose position is
            // used to hit-test the drawn tables.
            var mouseEventArgs = (MouseEventArgs)e;
            TableBean.TableId = DrawTable.GetTableId(mouseEventArgs.X, mouseEventArgs.Y);
            // 0 means the click hit no table; reminders are re-enabled before leaving.
            if (TableBean.TableId.Equals(0))
            {
                _isShowWebOrderForm = true;
                return;
            }
            DataTable staff = TableBiz.GetStaff();
            // The login is skipped only when exactly one staff record exists and it needs no
            // password; otherwise TableStaff must return OK first, and the else branch repeats the
            // same flow.
            if (staff.Rows.Count == 1 && staff.Rows[0]["IsUsepwd"].Equals(false))
            {
                using (var toms = new TableOrdersManageForm())
                {
                    // A table with an open order for this business goes to order management;
                    // otherwise a new order starts once TableCapacityStart returns OK.
                    if (TableBiz.IsExistOrder(TableBean.TableId, LocalBean.BusinessId))
                    {
                        Hide();
                        if (toms.ShowDialog() == DialogResult.OK)
                        {
                            InitForm();
                        }
                        Show();
                    }
                    else
                    {
                        Hide();
                        using (var tcs = new TableCapacityStart())
                        {
                            if (tcs.ShowDialog() == DialogResult.OK)
                            {
                                // With auto-assign, one seat per TempCapacity is booked on this
                                // table; otherwise TableSeatForm handles the seats.
                                if (TableBean.IsAutoAssign)
                                {
                                    _seatNoList.Clear();
                                    for (int loop = 1; loop <= TableBean.TempCapacity; loop++)
                                    {
                                        // For table 12 and loop 3 this gives seat 1203, and the
                                        // division by 100 below recovers table 12.
                                        int seatNo = TableBean.TableId * 100 + loop;
                                        _seatNoList.Add(seatNo);
                                    }
                                    // Type 5 is the value that NewOrder maps to the table order
                                    // screen _omf.
                                    OrdersBean.OrderType = 5;

                                    // When ShiftBiz.CheckShiftFinish fails, CheckShift closes this
                                    // form with OK, so nothing more is done here.
                                    if (CheckShift())
                                    {
                                        return;
                                    }

                                    OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0);
                                    // NewOrder returns 0 when no order was created; then no seats
                                    // are bound and only the screen is reloaded.
                                    if (OrdersBean.NewOrderId != 0)
                                    {

                                        TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, _seatNoList.Count);
                                        TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, _seatNoList.Count);
                                        for (int j = 0; j < _seatNoList.Count; j++) //绑定桌号
                                        {
                                            int tableId = _seatNoList[j] / 100;
                                            TableBiz.InsertTableOrder(OrdersBean.NewOrderId, tableId, _seatNoList[j]);
                                        }
                                        OrdersBean.OrderId = OrdersBean.NewOrderId;
                                        DelegateBiz.OrderMainFormShow();
                                    }
                                   
                                    // The reload runs whether or not an order was created, to show
                                    // the table's current state.
                                    InitForm();
                                }
                                else
                                {
                                    using (var ts = new TableSeatForm())
                                    {
                                        if (ts.ShowDialog() == DialogResult.OK)
                                        {
                                            InitForm();
                                        }
                                    }
                                }
                            }
                        }
                        Show();
                    }
                }
            }
            else
            {
                // Same flow as the branch above, entered only after a successful TableStaff login.
                using (var ts = new TableStaff())
                {
                    if (ts.ShowDialog() == DialogResult.OK)
                    {
                        using (var toms = new TableOrdersManageForm())
                        {
                            if (TableBiz.IsExistOrder(TableBean.TableId, LocalBean.BusinessId))
                            {
                                Hide();
                                if (toms.ShowDialog() == DialogResult.OK)
                                {
                                    InitForm();
                                }
                                Show();
                            }
                            else
                            {
                                Hide();
                                using (var tcs = new TableCapacityStart())
                                {
                                    if (tcs.ShowDialog() == DialogResult.OK)
                                    {
                                        if (TableBean.IsAutoAssign)
                                        {
                                            _seatNoList.Clear();
                                            for (int loop = 1; loop <= TableBean.TempCapacity; loop++)
                                            {
                                                int seatNo = TableBean.TableId * 100 + loop;
                                                _seatNoList.Add(seatNo);
                                            }
                                            OrdersBean.OrderType = 5;
                                            
                                            if (CheckShift())
                                            {
                                                return;
                                            }

                                            OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0);
                                            if (OrdersBean.NewOrderId != 0)
                                            {

                                                TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, _seatNoList.Count);
                                                TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, _seatNoList.Count);
                                                for (int j = 0; j < _seatNoList.Count; j++) //绑定桌号
                                                {
                                                    int tableId = _seatNoList[j] / 100;
                                                    TableBiz.InsertTableOrder(OrdersBean.NewOrderId, tableId, _seatNoList[j]);
                                                }
                                                OrdersBean.OrderId = OrdersBean.NewOrderId;
                                                DelegateBiz.OrderMainFormShow();
                                            }
                                           
                                            InitForm();
                                        }
                                        else
                                        {
                                            using (var ts1 = new TableSeatForm())
                                            {
                                                if (ts1.ShowDialog() == DialogResult.OK)
                                                {
                                                    InitForm();
                                                }
                                            }
                                        }

                                    }
                                }
                                Show();
                            }
                        }
                    }
                }
            }
            // Reached on every path except the CheckShift exits, which close the form instead.
            _isShowWebOrderForm = true;
        }

        /// <summary>
        /// Same pattern as BtnAreaSetClick, for table settings.
        /// </summary>
        private void BtnTableSetClick(object sender, EventArgs e)
        {
            _isShowWebOrderForm = false;
            using (var tableSet = new TableSet())
            {
                Hide();
                if (tableSet.ShowDialog() == DialogResult.OK)
                {
                    InitForm();
                }
                Show();
            }
            _isShowWebOrderForm = true;
        }

        /// <summary>
        /// Free, Busy and Total set TableBean.TabStatuID to 1, 2 or 0 and redraw the map; the
        /// counts in the status labels stay unchanged.
        /// </summary>
        private void BtnFreeClick(object sender, EventArgs e)
        {
            TableBean.TabStatuID = 1;
            BuildTableMap();
        }

        private void BtnBusyClick(object sender, EventArgs e)
        {
            TableBean.TabStatuID = 2;
            BuildTableMap();
        }

        private void BtnTotalClick(object sender, EventArgs e)
        {
            TableBean.TabStatuID = 0;
            BuildTableMap();
        }

        /// <summary>
        /// Lets a logged-in staff member pick an existing order from GetOrdersForm and reopens it
        /// through NewOrder.
        /// </summary>
        private void BtnRecallClick(object sender, EventArgs e)
        {
            _isShowWebOrderForm = false;
            using (var staff = new TableStaff())
            {
                if (staff.ShowDialog() == DialogResult.OK)
                {
                    // Table and order selection are cleared so only the dialog's choice counts.
                    TableBean.TableId = 0;
                    
                    OrdersBean.OrderId = OrdersBean.NewOrderId = 0;

                    if (CheckShift())
                    {
                        return;
                    }

                    // A non-zero NewOrderId after the dialog means an order was picked; otherwise
                    // customer info is cleared.
                    OrdersBean.NewOrderId = 0;
                    var getOrdersForm = new GetOrdersForm(2, true, false, true, false);
                    getOrdersForm.ShowDialog();
                    getOrdersForm.Dispose();
                    if (OrdersBean.NewOrderId != 0)
                    {
                        NewOrder(OrdersBean.NewOrderId);
                    }
                    else
                    {
                        OrderBiz.ClearCustomerInfo();
                    }
                    InitForm();
                }
            }
            _isShowWebOrderForm = true;
        }

        /// <summary>
        /// Clears customer info, then returns false when the shift check passes. Otherwise it sets
        /// CloseType to 0, updates the shift through ShiftBiz and closes this form with OK,
        /// returning true so callers stop.
        /// </summary>
        private bool CheckShift()
        {
            OrderBiz.ClearCustomerInfo();
            if (ShiftBiz.CheckShiftFinish())
            {
                return false;
            }
            TempInputBean.CloseType = 0;
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            DialogResult = DialogResult.OK;
            return true;
        }
        /// <summary>
        /// 确定新订单
        /// </summary>
        private void NewOrder(int id)
        {
            // Type 5 orders use _omf and every other type uses _omfTk; IsProcessOrder stays true
            // while the screen is open, which keeps timer3's waiter-order sweep from starting.
            OrdersBean.OrderId = id;
            OrdersBean.IsProcessOrder = true;
            if (OrdersBean.OrderType.Equals(5))
            {
                _omf.ShowDialog();
            }
            else
            {
                _omfTk.ShowDialog();
            }
            if (CheckShift())
            {
                return;
            }
            GC.Collect();
            OrdersBean.IsProcessOrder = false;
        }
        /// <summary>
        /// 重新调用点菜窗口；例如上一个窗口关闭操作；前一个窗口退单操作；
        /// </summary>
        private void DelegateBizShowOrderMain()
        {
            // Handler for DelegateBiz.ShowOrderMainEvent, subscribed in Load; it reopens _omf with
            // IsProcessOrder set so timer3 does not process waiter orders meanwhile.
            OrdersBean.IsProcessOrder = true;
            _omf.ShowDialog();
            OrdersBean.IsProcessOrder = false;
        }

        private void TableMainFormNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The event lives on DelegateBiz, so leaving it subscribed would keep calling into
            // this closed form.
            DelegateBiz.ShowOrderMainEvent -= DelegateBizShowOrderMain;
            // timer1 stays enabled; its tick returns while the form is not visible.
            timer2.Enabled = false;
            timer3.Enabled = false;
        }

        private void btnTakeAway_Click(object sender, EventArgs e)
        {
            // Closes with OK after setting CloseType to 4, whereas the CheckShift exit sets 0.
            this._isShowWebOrderForm = false;
            TempInputBean.CloseType = 4;
            DialogResult = DialogResult.OK;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Skipped while the form is hidden behind a child dialog, as PbTableClick and the
            // settings buttons do.
            if (!Visible) return;
            InitForm();
        }

        private void btnDrawControl_Click(object sender, EventArgs e)
        {
            // Opens the cash drawer only with permission 4, granted either directly or through the
            // AccessForm override in CheckAccess.
            if (!CheckAccess(4)) return;
            DrawerBiz.Drawer();
        }

        private static bool CheckAccess(int accessId)
        {
            // Access denied by AccessBiz can still be granted by an AccessForm that returns OK.
            bool isAccess = AccessBiz.CheckAccess(accessId);

            if (!isAccess)
            {
                using (var af = new AccessForm(accessId))
                {
                    if (af.ShowDialog() == DialogResult.OK)
                    {
                        isAccess = true;
                    }
                }
            }
            return isAccess;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Every 10 s a reminder is shown only when no dialog has suppressed it and timer3 has
            // counted pending web orders; the online-payment check runs on every tick.
            if(this._isShowWebOrderForm && this._webOrderNum > 0 )
             this.RemindWebOrder(false);
            OrderBiz.CheckOnlinePayment();
        }
        private void RemindWebOrder(bool isToList)
        {
            // Stopped first because modal dialogs keep processing timer messages, so timer2 could
            // otherwise re-enter this method while one is open; it is restarted at the end.
            timer2.Stop();
            if (OrderBiz.CheckWebOrder())
            {
                this.Hide();
                DialogResult rt = DialogResult.Cancel;
                // Cleared so that a non-zero value afterwards means the dialog chose an order.
                OrdersBean.NewOrderId = 0;
                // isToList shows the full WebOrderList with IsProcessOrder set; otherwise
                // NewWebOrder is shown.
                if (isToList)
                {
                    OrdersBean.IsProcessOrder = true;
                    using (var wol = new WebOrderList())
                    {
                        rt = wol.ShowDialog();
                    }
                }
                else
                {
                    using (var nwo = new NewWebOrder())
                    {
                        rt = nwo.ShowDialog();
                    }
                }
                this.InitForm();
                this.Show();
                OrdersBean.IsProcessOrder = false;
                if (OrdersBean.NewOrderId != 0)
                {
                    NewOrder(OrdersBean.NewOrderId);
                }
                else
                {
                    OrderBiz.ClearCustomerInfo();
                }
                
                // An OK result loops back into the list view, so the user stays in web orders
                // until a dialog returns something else or CheckWebOrder reports none.
                if (rt == DialogResult.OK)
                {
                    RemindWebOrder(true);
                }
            }
            timer2.Start();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Runs every second; _checkSep counts down 4, 3, 2, 1, 0, so the count query runs on
            // every fifth tick and the stored value is reused in between.
            _checkSep--;
            if (_checkSep == 0)
            {
                _checkSep = 5;
                _webOrderNum = OrderBiz.GetWebOrdersNums();
            }
            if (_webOrderNum > 0)
            {
                btnWebOrder.Visible = true;
                btnWebOrder.Text = "Web Order(" + _webOrderNum + ")";
                // Alternating red and lime green on each tick makes the button flash while web
                // orders wait.
                btnWebOrder.ForeColor = btnWebOrder.ForeColor == Color.Red ? Color.LimeGreen : Color.Red;
            }
            else
            {
                btnWebOrder.Visible = false;
                btnWebOrder.Text = "Web Order";
                btnWebOrder.ForeColor = Color.Black;
            }
            #region 收银机提示等待服务员确定的订单
            try
            {
                // Runs only on a waiter POS with OrdersBean.IsTableFormProcess set, and only while
                // no other flow holds IsProcessOrder; the flag is then held for the sweep to block
                // re-entry.
                if (Common.IsWaiterPos && OrdersBean.IsTableFormProcess)
                {
                    DataTable dt = OrderBiz.GetWebOrderID();
                    if (dt != null && dt.Rows.Count > 0 && !OrdersBean.IsProcessOrder)
                    {
                        OrdersBean.IsProcessOrder = true;
                        foreach (DataRow row in dt.Rows)
                        {
                            try
                            {
                                // A WebOrderList is built with each order ID without being shown;
                                // a failure for one ID is logged and the loop goes on with the
                                // others.
                                WebOrderList wol = new WebOrderList(Convert.ToInt32(row["ID"]));
                            }
                            catch (Exception ee)
                            {
                                Common.SaveLogicText(1, "TableMainForm timer3_Tick WebOrderList orderId:" + row["ID"].ToString() + " error:" + ee.ToString() + "\n" + ee.StackTrace, true);
                            }
                        }
                        // The map is reloaded once after all IDs, then the flag is released.
                        InitForm();
                        OrdersBean.IsProcessOrder = false;
                    }
                }
            }
            catch (Exception ee)
            {
                Common.SaveLogicText(1, "TableMainForm timer3_Tick GetWebOrderID error:" + ee.ToString() + "\n" + ee.StackTrace, true);
            }
            #endregion
        }

        private void btnWebOrder_Click(object sender, EventArgs e)
        {
            // Same outcome handling as RemindWebOrder, opened on demand; timer2 and the reminder
            // flag are paused so no reminder appears while WebOrderList is open.
            timer2.Stop();
            this._isShowWebOrderForm = false;
            WebOrderList wol = new WebOrderList();
            wol.ShowDialog();
            if (OrdersBean.NewOrderId != 0)
            {
                NewOrder(OrdersBean.NewOrderId);
            }
            else
            {
                OrderBiz.ClearCustomerInfo();
            }
            this.InitForm();
            this._isShowWebOrderForm = true;
            timer2.Start();
        }

        private void btRecharge_Click(object sender, EventArgs e)
        {
            // Reminders are held off while the recharge dialog is open.
            _isShowWebOrderForm = false;
            using (RechargeCardBuilderForm rcbf = new RechargeCardBuilderForm(""))
            {
                rcbf.ShowDialog();
            }
            _isShowWebOrderForm = true;
        }

    }
}
