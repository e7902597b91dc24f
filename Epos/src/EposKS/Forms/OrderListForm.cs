/*
 * Shows kitchen orders six at a time in the six KSorder tiles and reloads them from KitchenDao
 * after a page change, a dialog closes, a tile's done click or a kitchen order event. GetOrderList
 * does each refresh: it reads the first logic printer row to set _printerId and _isPackage,
 * fetches one page, fills or clears the tiles, corrects _pageIndex and sets the button states.
 * Page handlers change _pageIndex first and leave range checks to GetOrderList. Disposing the form
 * unhooks the kitchen order event and releases the sound player and printer.
 */
using System;
using System.Data;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Biz;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using Epos_old.Forms;
using EposControl;
using Epos_Resource;

namespace EposKS.Forms {
    public partial class OrderListForm : Form {
        /// <summary>
        /// The wave file is looked up in the current working directory, with backslashes turned
        /// into forward slashes.
        /// </summary>
        private readonly SoundPlayer _player = new SoundPlayer(string.Format("{0}/Ksmsg.wav", Environment.CurrentDirectory.Replace("\\", "/")));
        /// <summary>
        /// Equals the number of tiles in _ksList, so one page fills every tile.
        /// </summary>
        private const int PageSize = 6;
        /// <summary>
        /// One-based page number; Next and Prev may push it out of range until GetOrderList
        /// corrects it.
        /// </summary>
        private int _pageIndex = 1;
        private readonly PrintOrder _orderPrinter;
        private int _count;
        private readonly int _businessId;
        private int _printerId;
        /// <summary>
        /// True unless the first logic printer row has a FloatFlag of 0, so a DBNull flag also
        /// counts as package; it picks query type 2 and a printer id of 0 for detail lookups.
        /// </summary>
        private bool _isPackage;
        private readonly KSorder[] _ksList;

        public OrderListForm()
        {
            InitializeComponent();
            Resources();
            Disposed += KitchenFormDisposed;
            _businessId = LocalBean.BusinessId;
            // Array order is tile position on the page: row i of a page goes to _ksList[i].
            _ksList = new[] { kSorder1, kSorder2, kSorder3, kSorder4, kSorder5, kSorder6 };
            // One printer object serves every tile, re-targeted with SetOrderId for each order.
            _orderPrinter = new PrintOrder(0, 225, "", false);
            GetOrderList();
            // Removed again in KitchenFormDisposed so the event stops calling into this form once
            // it is disposed.
            DelegateBiz.GetKitchenOrderEvent += GetKitchenOrder;
            //绑定按钮事件
            foreach (var item in _ksList)
            {
                item.OnDoneClick += OnFinishOrder;
            }
        }

        #region 加载资源
        /// <summary>
        /// Only these five buttons get localized text; btnOrderDetail and lbMeg keep their designer
        /// text.
        /// </summary>
        private void Resources()
        {
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            btnClose.Text = GetResource.GetNamebyKey("Exit");
            btnRecallOrder.Text = GetResource.GetNamebyKey("RecallOrder");
            btnGroup.Text = GetResource.GetNamebyKey("Group");
        }
        #endregion

        private void GetOrderList()
        {
            DataTable dtLogic = KitchenDao.GetLogicPrinter(Common.EposId); //获取物理打印机下逻辑打印机
            // With no rows, _printerId and _isPackage keep their earlier values, which start as 0
            // and false.
            if (dtLogic.Rows.Count > 0)
            {
                _printerId = Convert.ToInt32(dtLogic.Rows[0]["PrinterID"]);
                if (dtLogic.Rows[0]["FloatFlag"] != DBNull.Value && Convert.ToInt32(dtLogic.Rows[0]["FloatFlag"]) == 0)
                {
                    _isPackage = false;
                }
                else
                {
                    _isPackage = true;
                }
            }
            // Package mode asks for query type 2, otherwise type 1, with the same page and printer
            // filters.
            DataTable dtOrder = _isPackage ? KitchenDao.GetKitchenOrders(2, _businessId, _pageIndex, PageSize, _printerId) : KitchenDao.GetKitchenOrders(1, _businessId, _pageIndex, PageSize, _printerId);
            if (dtOrder.Rows.Count > 0)
            {
                lbMeg.Visible = false;
                btnGroup.Enabled = true;
                btnNext.Enabled = true;
                btnPrev.Enabled = true;
                btnOrderDetail.Enabled = true;
                for (int i = 0; i < dtOrder.Rows.Count && i < 6; i++)
                {
                    DataRow dr = dtOrder.Rows[i];
                    int ordId = Convert.ToInt32(dr["ID"]);
                    OrderModel om = new OrderModel
                                        {
                                            orderId = ordId,
                                            orderStartTime = Convert.ToDateTime(dr["OrderStartTime"]),
                                            orderTypeId = Convert.ToInt16(dr["OrderTypeId"]),
                                            orderTypeName = dr["TypeName"].ToString(),
                                            inDayNumber = Convert.ToInt32(dr["InDayNumber"]),
                                            wbbHeight = 320
                                        };
                    // Must run before GenerateReceiptHtml so the receipt is built for this row's
                    // order.
                    _orderPrinter.SetOrderId(ordId, "");
                    // With no printer id the tile gets no receipt page and orderUrl stays unset.
                    if (_printerId > 0)
                    {
                        string html = _orderPrinter.GenerateReceiptHtml(_printerId, "Order", 0, true);
                        html = html.Replace("</title>", "</title><script language=\"javascript\" type=\"text/javascript\">document.onmousedown=function(e) { window.location='cmd://onmousedown'}</script>");
                        // Files are named by tile position, Order_1 to Order_6, so each refresh
                        // rewrites the same six files.
                        om.orderUrl = Common.GenerateHtmlFile("Order_" + (i + 1), html);
                    }
                    _ksList[i].Model = om;
                }
                // Clears tiles left over from a fuller page, e.g. four rows clear tiles 5 and 6.
                if (dtOrder.Rows.Count < _ksList.Length)
                {
                    for (int i = dtOrder.Rows.Count; i < _ksList.Length; i++)
                    {
                        _ksList[i].ClearModel();
                    }
                }
                _count = _isPackage ? KitchenDao.GetOrdersNums(2, _businessId, _printerId) : KitchenDao.GetOrdersNums(1, _businessId, _printerId);
                // Ceiling division: 13 orders give 13 / 6 = 2 plus one for the remainder, so 3
                // pages; 12 orders give exactly 2.
                int Tmppage = _count % PageSize == 0 ? _count / PageSize : _count / PageSize + 1;
                // No orders still counts as one page so the clamp below never sets _pageIndex to
                // 0.
                if (Tmppage == 0)
                    Tmppage = 1;
                if (_pageIndex < 1)
                {
                    _pageIndex = 1;
                }
                else if (_pageIndex > Tmppage)
                {
                    _pageIndex = Tmppage;
                }
                btnPrev.Enabled = !(_pageIndex == 1 || _pageIndex == 0);
                // Next stays enabled while orders remain past this page: on page 2 with 13 orders,
                // 13 > 12 holds.
                btnNext.Enabled = _count > _pageIndex * PageSize;
            }
            else
            {
                _count = _isPackage ? KitchenDao.GetOrdersNums(2, _businessId, _printerId) : KitchenDao.GetOrdersNums(1, _businessId, _printerId);
                // On an empty page that is the first page, or when nothing is waiting at all,
                // every tile is cleared and the no-data label is shown.
                if (_count == 0 || _pageIndex <= 1)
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
                    return;
                }
                // Otherwise the page ran past the end, as after finishing the last order on the
                // final page, so the method steps back one page and reloads, repeating until a
                // page has rows or page 1 is reached.
                _pageIndex = _pageIndex - 1;
                GetOrderList();
            }
            dtOrder.Dispose();
        }

        /// <summary>
        /// Runs after the form is disposed and releases what the constructor set up.
        /// </summary>
        private void KitchenFormDisposed(object sender, EventArgs e)
        {
            DelegateBiz.GetKitchenOrderEvent -= GetKitchenOrder;
            _player.Dispose();
            _orderPrinter.Dispose();
            if (!IsDisposed) Dispose(true);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            if (_orderPrinter != null) _orderPrinter.Dispose();
            ConfirmForm cDg = new ConfirmForm("ExitMenuMessage", 6);
            DialogResult diag = cDg.ShowDialog();
            cDg.Dispose();
            // OK also sets CloseType to 0; any result except Cancel closes this form with
            // DialogResult OK.
            if (diag == DialogResult.OK)
            {
                TempInputBean.CloseType = 0;
            }
            if (diag != DialogResult.Cancel)
            {
                DialogResult = DialogResult.OK;
            }

        }
        private void BtnNextClick(object sender, EventArgs e)
        {
            // No upper bound is checked here; an empty page makes GetOrderList step back.
            _pageIndex++;
            GetOrderList();
        }
        private void BtnPrevClick(object sender, EventArgs e)
        {
            _pageIndex = _pageIndex - 1;
            GetOrderList();
        }

        private void BtnRecollOrderClick(object sender, EventArgs e)
        {
            RecallOrderForm rof = new RecallOrderForm();
            rof.ShowDialog();
            rof.Dispose();
            GetOrderList();
        }

        private void BtnGroupClick(object sender, EventArgs e)
        {
            string orderIdList = GetSelectOrderList();
            // A comma means at least two tiles are selected, which grouping needs.
            if (orderIdList.IndexOf(",", StringComparison.Ordinal) != -1 && orderIdList != "")
            {
                GroupForm gf = new GroupForm(orderIdList);
                gf.ShowDialog();
                gf.Dispose();
                GetOrderList();
            }
            else
            {
                MessageBox.Show("Please choose the more orders!");
            };
        }

        /// <summary>
        /// Joins the order ids of selected tiles in tile order with commas, e.g. tiles 1 and 3 with
        /// ids 41 and 57 give "41,57"; no selection gives "".
        /// </summary>
        private string GetSelectOrderList()
        {
            string orderIdList = "";
            for (int i = 0; i < _ksList.Length; i++)
            {
                if (_ksList[i].IsSelect)
                {
                    if (orderIdList != "")
                    {
                        orderIdList = orderIdList + "," + _ksList[i].orderId;
                    }
                    else
                    {
                        orderIdList = _ksList[i].orderId.ToString();
                    }
                }
            }
            return orderIdList;
        }

        private void BtnOrderDetailClick(object sender, EventArgs e)
        {
            string key = GetSelectOrderList();
            // Detail needs exactly one selected order: no comma and not empty.
            if (key.IndexOf(",", StringComparison.Ordinal) != -1 || key=="")
            {
                MessageBox.Show("Please select one of the order!");
            }
            else
            {
                OrderDetailForm od = new OrderDetailForm(key);
                od.ShowDialog();
                od.Dispose();
                GetOrderList();
            }
        }


        /// <summary>
        /// The order id is not used; the handler plays the alert twice a second apart, blocking the
        /// raising thread for that second, and ignores playback errors so the list still refreshes.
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
        /// <summary>
        /// Joins the first column of each detail row, e.g. rows 5 and 8 give "5,8", and passes that
        /// to UpdateDishStatu; with no rows an empty list is passed. Package mode reads details
        /// with printer 0 and also marks the whole order, then the list reloads.
        /// </summary>
        private void OnFinishOrder(object sender, OrderEventArgs e)
        {
            int oid = Convert.ToInt32(e.orderId);
            string oids = "";
            using (DataTable dt = _isPackage ? KitchenDao.GetOrderDetail(oid, 0) : KitchenDao.GetOrderDetail(oid, _printerId))
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            oids = oids + dt.Rows[i][0];
                        }
                        else
                        {
                            oids = oids + "," + dt.Rows[i][0];
                        }
                    }
                }
            }
            KitchenDao.UpdateDishStatu(oids, oid);
            if (_isPackage)
                KitchenDao.UpdateOrderStatuYes(oid);
            GetOrderList();
        }
    }
}
