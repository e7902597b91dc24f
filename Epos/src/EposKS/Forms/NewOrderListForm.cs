/*
 * Shows pending kitchen orders, up to twenty per page, in the KSorder tiles and lets staff page
 * through them, finish them, recall them, group them or open their detail. GetOrderList is the
 * single refresh path. It reads this station's logical printer, picks query mode 2 or 1 from the
 * package flag, fills the tiles, clears the unused ones and recomputes the paging buttons. Paging,
 * recall, group, detail, finishing a tile and the external new-order event all end by calling it.
 * _pageIndex, _printerId and _isPackage are shared between the refresh and the finish handler.
 */
using System;
using System.Data;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using Epos_old.Forms;
using EposControl;
using Epos_Resource;

namespace EposKS.Forms
{
    public partial class NewOrderListForm : Form
    {
        /// <summary>
        /// Must equal the twenty tiles in _ksList, because the fill loop stops at the tile count
        /// while the paging arithmetic uses this value.
        /// </summary>
        private const int PageSize = 20;
        /// <summary>
        /// The path is built from the current working directory with backslashes turned into
        /// forward slashes, so the sound depends on where the process was started.
        /// </summary>
        private readonly SoundPlayer _player = new SoundPlayer(string.Format("{0}/Ksmsg.wav", Environment.CurrentDirectory.Replace("\\", "/")));
        /// <summary>
        /// One printer object serves every order; SetOrderId switches it to each row before its
        /// HTML is generated.
        /// </summary>
        private readonly Epos.DAL.Print.PrintOrder _orderPrinter;
        private int _count;
        private readonly int _businessId;
        /// <summary>
        /// Stays 0 when no logical printer row is found; tiles then get no receipt HTML, and 0 is
        /// passed as the printer filter to the queries.
        /// </summary>
        private int _printerId = 0;
        /// <summary>
        /// One-based page number, clamped inside GetOrderList against the current order count.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Selects query mode 2 instead of 1, and changes how OnFinishOrder fetches details and
        /// whether it also updates the order status.
        /// </summary>
        private bool _isPackage;
        private readonly KSorder[] _ksList;

        public NewOrderListForm()
        {
            InitializeComponent();
            Resources();
            Disposed += KitchenFormDisposed;
            _businessId = LocalBean.BusinessId;
            // Row i of each page is shown in _ksList[i], so this array order decides which tile
            // shows which order.
            _ksList = new[] { kSorder1, kSorder2, kSorder3, kSorder4, kSorder5, kSorder6, kSorder7, kSorder8, kSorder9, kSorder10, kSorder11, kSorder12, kSorder13, kSorder14, kSorder15, kSorder16, kSorder17, kSorder18, kSorder19, kSorder20 };
            _orderPrinter = new PrintOrder(0, 225,"", false);
            // Must run after _ksList and _orderPrinter are assigned, since the refresh uses both.
            GetOrderList();
            DelegateBiz.GetKitchenOrderEvent += GetKitchenOrder;
            for (int i = 0; i < _ksList.Length; i++)
            {
                _ksList[i].OnDoneClick += OnFinishOrder;
            }
        }

        /// <summary>
        /// 语言显示
        /// </summary>
        private void Resources()
        {
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnClose.Text = GetResource.GetNamebyKey("Exit");
            btnRecallOrder.Text = GetResource.GetNamebyKey("RecallOrder");
            btnGroup.Text = GetResource.GetNamebyKey("Group");
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        private void GetOrderList()
        {
            // Looked up again on every refresh; if no row comes back, the previous _printerId and
            // _isPackage stay in effect.
            DataTable dtPrinter = KitchenDao.GetLogicPrinter(Common.EposId);
            if (dtPrinter.Rows.Count > 0)
            {
                _printerId = Convert.ToInt32(dtPrinter.Rows[0]["PrinterID"]);
                // A null FloatFlag counts as package mode; only an explicit 0 turns it off.
                _isPackage = dtPrinter.Rows[0]["FloatFlag"] == DBNull.Value || Convert.ToInt32(dtPrinter.Rows[0]["FloatFlag"]) != 0;
            }
            using (DataTable dt = _isPackage ? KitchenDao.GetKitchenOrders(2, _businessId, _pageIndex, PageSize, _printerId) : KitchenDao.GetKitchenOrders(1, _businessId, _pageIndex, PageSize, _printerId))
            {
                if (dt.Rows.Count > 0)
                {
                    lbMeg.Visible = false;
                    btnGroup.Enabled = true;
                    btnNext.Enabled = true;
                    btnPrev.Enabled = true;
                    btnOrderDetail.Enabled = true;
                    // Extra rows beyond the tile count are ignored.
                    for (int i = 0; i < dt.Rows.Count && i < _ksList.Length; i++)
                    {
                        int orderId = Convert.ToInt32(dt.Rows[i]["ID"]);
                        OrderModel model = new OrderModel
                        {
                            orderId = orderId,
                            orderStartTime = Convert.ToDateTime(dt.Rows[i]["OrderStartTime"]),
                            orderTypeId = Convert.ToInt16(dt.Rows[i]["OrderTypeId"]),
                            orderTypeName = dt.Rows[i]["TypeName"].ToString(),
                            inDayNumber = Convert.ToInt32(dt.Rows[i]["InDayNumber"]),
                            wbbHeight = 148
                        };

                        _orderPrinter.SetOrderId(orderId, "");
                        if (_printerId > 0)
                        {
                            string orderhtml = _orderPrinter.GenerateReceiptHtml(_printerId, "Order", 0, false);
                            orderhtml = orderhtml.Replace("</title>", "</title><script language=\"javascript\" type=\"text/javascript\">document.onmousedown=function(e) { window.location='cmd://onmousedown'}</script>");
                            // The file is named by tile slot (Order_1 to Order_20), so each
                            // refresh overwrites the same files rather than creating one per
                            // order.
                            model.orderUrl = Common.GenerateHtmlFile("Order_" + (i + 1), orderhtml);
                        }

                        _ksList[i].Model = model;
                    }
                    // Blanks the tiles left over from a fuller earlier page.
                    if (dt.Rows.Count < _ksList.Length)
                    {
                        for (int i = dt.Rows.Count; i < _ksList.Length; i++)
                        {
                            _ksList[i].ClearModel();
                        }
                    }
                    _count = _isPackage ? KitchenDao.GetOrdersNums(2, _businessId, _printerId) : KitchenDao.GetOrdersNums(1, _businessId, _printerId);
                    // Ceiling division: 45 orders give 45/20 = 2 plus 1, so 3 pages; 40 orders
                    // give exactly 2.
                    int pageNum = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;
                    if (pageNum == 0)
                    {
                        pageNum = 1;
                    }
                    // The clamp runs after this page has already been fetched, so it only affects
                    // the buttons and the next refresh.
                    if (_pageIndex < 1)
                    {
                        _pageIndex = 1;
                    }
                    else if (_pageIndex > pageNum)
                    {
                        _pageIndex = pageNum;
                    }
                    btnPrev.Enabled = (_pageIndex != 1 && _pageIndex != 0);
                    // Next stays enabled while rows remain past this page: on page 2 with 45
                    // orders, 45 > 40, so it is enabled.
                    btnNext.Enabled = (_count > _pageIndex * PageSize);
                }
                else
                {
                    // An empty page means either no orders at all or a page index past the last
                    // page, for example after the last order on the final page is finished.
                    _count = _isPackage ? KitchenDao.GetOrdersNums(2, _businessId, _printerId) : KitchenDao.GetOrdersNums(1, _businessId, _printerId);
                    if (_count == 0)
                    {
                        for (int i = 0; i < _ksList.Length; i++)
                        {
                            _ksList[i].ClearModel();
                        }
                        btnGroup.Enabled = false;
                        btnNext.Enabled = false;
                        btnPrev.Enabled = false;
                        btnOrderDetail.Enabled = false;
                        lbMeg.Visible = true;
                    }
                    else if (_pageIndex > 1)
                    {
                        // Steps back one page and refreshes again; the recursion stops at page 1.
                        _pageIndex--;
                        GetOrderList();
                    }
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void KitchenFormDisposed(object sender, EventArgs e)
        {
            // Detaches from the event so new-order notifications no longer reach this form.
            DelegateBiz.GetKitchenOrderEvent -= GetKitchenOrder;
            _player.Dispose();
            _orderPrinter.Dispose();
            if (!IsDisposed) Dispose(true);
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            if (_orderPrinter != null)
            {
                _orderPrinter.Dispose();
            }
            // OK also sets CloseType to 0. Any result other than Cancel closes this form with
            // DialogResult.OK.
            ConfirmForm cfFomr = new ConfirmForm("ExitMenuMessage", 6);
            DialogResult result = cfFomr.ShowDialog();
            cfFomr.Dispose();
            if (result == DialogResult.OK)
            {
                TempInputBean.CloseType = 0;
            }
            if (result != DialogResult.Cancel)
            {
                DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void BtnNextClick(object sender, EventArgs e)
        {
            // There is no upper bound here; if the page comes back empty, GetOrderList steps back.
            _pageIndex++;
            GetOrderList();
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void BtnPrevClick(object sender, EventArgs e)
        {
            if (_pageIndex > 1)
            {
                _pageIndex--;
                GetOrderList();
            }
        }
        /// <summary>
        /// 召回菜品
        /// </summary>
        private void BtnRecollOrderClick(object sender, EventArgs e)
        {
            RecallOrderForm roForm = new RecallOrderForm();
            roForm.ShowDialog();
            roForm.Dispose();
            GetOrderList();
        }

        private void BtnGroupClick(object sender, EventArgs e)
        {
            string orderIds = GetSelectOrderList();
            // Needs at least two selected tiles, which is detected by a comma in the joined id
            // list.
            if (orderIds.IndexOf(",") != -1 && orderIds != "")
            {
                GroupForm gmf = new GroupForm(orderIds);
                gmf.ShowDialog();
                gmf.Dispose();
                GetOrderList();
            }
            else
            {
                MessageBox.Show("Please choose the more orders!");
            }
        }

        /// <summary>
        /// Joins the ids of the selected tiles in tile order, e.g. tiles with ids 31 and 40 give
        /// "31,40"; returns an empty string when nothing is selected.
        /// </summary>
        private string GetSelectOrderList()
        {
            string orderIdStr = "";
            for (int i = 0; i < _ksList.Length; i++)
            {
                if (_ksList[i].IsSelect)
                {
                    if (orderIdStr != "")
                    {
                        orderIdStr += "," + _ksList[i].orderId;
                    }
                    else
                    {
                        orderIdStr = _ksList[i].orderId.ToString();
                    }
                }
            }
            return orderIdStr;
        }


        private void BtnOrderDetailClick(object sender, EventArgs e)
        {
            string orderIdStr = GetSelectOrderList();
            // Detail requires exactly one selection: no comma and not empty.
            if (orderIdStr.IndexOf(",") != -1 || orderIdStr == "")
            {
                MessageBox.Show("Please select one of the order!");
                return;
            }
            OrderDetailForm odf = new OrderDetailForm(orderIdStr);
            odf.ShowDialog();
            odf.Dispose();
            GetOrderList();
        }

        /// <summary>
        /// Handles the external new-order event: plays the sound twice with a one-second blocking
        /// pause, then refreshes. Playback errors are swallowed so the refresh still runs.
        /// </summary>
        private void GetKitchenOrder(string orderId)
        {
            try
            {
                _player.Play();
                Thread.Sleep(1000);
                _player.Play();
            }
            catch
            {
            }
            GetOrderList();
        }

        private void OnFinishOrder(object sender, OrderEventArgs e)
        {
            int orderIdInt = Convert.ToInt32(e.orderId);
            string idArray = "";
            // In package mode the detail query gets 0 instead of _printerId as its second
            // argument.
            using (DataTable dt = _isPackage ? KitchenDao.GetOrderDetail(orderIdInt, 0) : KitchenDao.GetOrderDetail(orderIdInt, _printerId))
            {
                if (dt.Rows.Count > 0)
                {
                    // Builds a comma list from the first column of each detail row, e.g. rows 7
                    // and 9 give "7,9".
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            idArray += dt.Rows[i][0].ToString();
                        }
                        else
                        {
                            idArray = idArray + "," + dt.Rows[i][0];
                        }
                    }
                }
            }
            // Runs even when no detail rows were found, in which case the list is empty.
            KitchenDao.UpdateDishStatu(idArray, orderIdInt);
            if (_isPackage)
            {
                KitchenDao.UpdateOrderStatuYes(orderIdInt);
            }
            GetOrderList();
        }

    }
}
