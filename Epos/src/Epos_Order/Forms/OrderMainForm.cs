/*
 * Runs the order-entry screen for the order in OrdersBean.OrderId. On load it reads that order,
 * fills paged button grids of menus, dish classes, dishes and side dishes, and lists the order
 * lines in lvMenu. Clicks on those grids insert lines through DishBiz, PizzaBiz and related
 * classes, and InitOrderMenu then rebuilds the list and recounts side-dish slots into OrdersBean.
 * Almost all order state lives in static beans such as OrdersBean and PayBean, so handlers share
 * values through them. Floating helper forms are hidden with HideForm and restored with ShowForm
 * around each modal dialog, and setting DialogResult in FinishOrder ends the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using Epos.DAL.Print;
using EposControl;

namespace Epos_Order.Forms
{
    public partial class OrderMainForm : Form
    {
        #region 字段

        /// <summary>
        /// Dish classes for the current menu, reloaded by InitDishClass, which also appends a
        /// pseudo-row with ID -1 for the product history entry.
        /// </summary>
        private DataTable _dtDishClass = new DataTable();
        /// <summary>
        /// Rows behind the 40-button dish grid; DishClick maps a clicked button back to its row
        /// through the absolute row index that FillDish writes into the button's CenterText.
        /// </summary>
        private DataTable _dtDish = new DataTable();
        /// <summary>
        /// Side dishes shown in tlp_TopDishClass; BtSubDishClick uses the clicked button's Name as
        /// a row index into this table.
        /// </summary>
        private DataTable _dtSubDish = new DataTable();
        /// <summary>
        /// Menus for the top strip, copied from DishBiz.GetMenuList in InitMenu; FindMenuId and
        /// menu paging both scan it.
        /// </summary>
        private DataTable _dtDishMenu = new DataTable();
        private Epos_old.Forms.PizzaForm _pf = new Epos_old.Forms.PizzaForm();
        private readonly Epos_old.Forms.SuiteDishForm _sdx = new Epos_old.Forms.SuiteDishForm();
        private readonly Epos_old.Forms.CombinationDishForm _cdx = new Epos_old.Forms.CombinationDishForm();
        private readonly Epos_old.Forms.SuiteDishForm _sdm = new Epos_old.Forms.SuiteDishForm();
        private readonly Epos_old.Forms.SuiteDishYForm _sdy = new Epos_old.Forms.SuiteDishYForm();
        private readonly Epos_old.Forms.MealForm _mealf = new Epos_old.Forms.MealForm();
        private Epos_old.Forms.CommentForm _cf = new Epos_old.Forms.CommentForm();
        private Epos_old.Forms.SeatForm _sf;
        private readonly Epos_old.Forms.EditPizzaForm _epf = new Epos_old.Forms.EditPizzaForm();
        private readonly Epos_old.Forms.MessageForm _mf = new Epos_old.Forms.MessageForm();
        private readonly Epos_old.Forms.TableOrderSplit _tsf = new Epos_old.Forms.TableOrderSplit(0);
        private readonly Epos_old.Forms.SuiteSideDish _sdd = new Epos_old.Forms.SuiteSideDish(0, 116);
        /// <summary>
        /// ID -1 means no order line is selected, and every edit handler returns early on it.
        /// OnMenuSelectIndexChanged replaces the whole object, while the other handlers only reset
        /// ID.
        /// </summary>
        private OrderMenuItem _selectItem = new OrderMenuItem {ID = -1};
        /// <summary>
        /// _isPf through _isCdx record which floating forms HideForm actually hid, so ShowForm
        /// reopens exactly those and leaves the others closed.
        /// </summary>
        private bool _isPf;
        private bool _isSf;
        private bool _isSdx;
        private bool _isSdm;
        private bool _isCdx;
        private bool _isSdy;
        /// <summary>
        /// Holds the int returned by DelegateBiz.CloseSideDish in HideForm; ShowForm calls
        /// DelegateBiz.OpenSideDish only when it is 1.
        /// </summary>
        private int _isSdd;
        /// <summary>
        /// Set only by the bool constructor, before Init runs. True gives btnCash the send-kitchen
        /// caption, shows Seat and No Kitchen, and routes SendKitchen to PayOrder instead of
        /// CashForm.
        /// </summary>
        private readonly bool _isTable;
        /// <summary>
        /// Page sizes by index: 0 for menus (seven columns of tlp_Menu), 1 for dish classes (six
        /// columns by three rows), 2 for dish buttons (comboButton1 to comboButton40), 3 for side
        /// dishes or top classes in tlp_TopDishClass.
        /// </summary>
        private readonly int[] _pageSize = {7, 18, 40, 6};
        private readonly PageSet _menuPage = new PageSet(0, 7);
        private readonly PageSet _dishClassPage = new PageSet(0, 18);
        private readonly PageSet _dishPage = new PageSet(0, 40);
        private readonly PageSet _subDishPage = new PageSet(0, 5);
        /// <summary>
        /// Points at whichever PageSet the last FillButton or BtPageClick chose. The inner
        /// FillButton overload reads and updates it, so it must be assigned before that overload
        /// runs.
        /// </summary>
        private PageSet _ps = new PageSet(0, 0);
        /// <summary>
        /// Set by ShowMenu when the listed lines add up to a positive quantity; SendKitchen refuses
        /// to pay an order without it.
        /// </summary>
        private bool _hasDish;
        private bool _isShowSubDish;
        /// <summary>
        /// Flipped on every timer tick so the clock colon blinks.
        /// </summary>
        private bool _istick;
        /// <summary>
        /// The text last searched. Timer1Tick compares the box against it, so a live search runs
        /// once per change rather than on every tick.
        /// </summary>
        private string _inputText = string.Empty;
        /// <summary>
        /// 1 searches by dish name as the text changes; 0 searches by barcode only when Enter is
        /// pressed. BtnSearchTypeClick toggles between the two.
        /// </summary>
        private int _searchType = 1;

        /// <summary>
        /// Times the asynchronous coupon lookup started in OrderMainFormLoad. Its callback acts
        /// only while the watch is still running and under 3000 ms, so stopping the watch elsewhere
        /// suppresses the coupon notice.
        /// </summary>
        private readonly Stopwatch _getCpWatch = new Stopwatch();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderMainForm()
        {
            // The parameterless constructor leaves _isTable false, so the screen runs in non-table
            // mode.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderMainForm(bool isTableOrder)
        {
            InitializeComponent();
            // _isTable must be set before Init, because Resources and the Seat and No Kitchen
            // visibility read it.
            _isTable = isTableOrder;
            Init();
        }

        #endregion

        #region 窗体及状态相关函数

        private void Init()
        {
            Resources();
            lbStaff.Text = StaffBean.StaffName;
            // Shows the date above zero-padded hours and minutes, for example 09:05; Timer1Tick
            // later rewrites this with a blinking colon.
            lbTime.Text = string.Format("{0}\n{1:D2}:{2:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, DateTime.Now.Minute);
            // The Disposed handler frees the data tables and helper forms that the fields own.
            Disposed += OrderMainFormDisposed;
            lvMenu.OnSelectIndexChanged += OnMenuSelectIndexChanged;
            // Seat and No Kitchen only appear for table orders.
            btnSeat.Visible = btnNoKitchen.Visible = _isTable;
            // Even for table orders, No Kitchen stays hidden when LocalBean.Gc(125, "IntFlag")
            // converts to 1.
            if (Common.ToInt32(LocalBean.Gc(125, "IntFlag")) == 1)
                btnNoKitchen.Visible = false;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void OrderMainFormDisposed(object sender, EventArgs e)
        {
            // Releases the four DataTables and the helper forms held in fields; _sf is only
            // created for order type 5, so it can still be null here.
            _dtDishClass.Dispose();
            _dtDish.Dispose();
            _dtSubDish.Dispose();
            _dtDishMenu.Dispose();
            if (_pf != null)
                _pf.Dispose();
            if (_sdx != null)
                _sdx.Dispose();
            if (_cdx != null)
                _cdx.Dispose();
            if (_sdm != null)
                _sdm.Dispose();
            if (_sdy != null)
                _sdy.Dispose();
            if (_mealf != null)
                _mealf.Dispose();
            if (_cf != null)
                _cf.Dispose();
            if (_sf != null)
                _sf.Dispose();
            if (_epf != null)
                _epf.Dispose();
            if (_tsf != null)
                _tsf.Dispose();
            _mf.Dispose();
        }

        #endregion

        #region 委托事件处理函数

        /// <summary>
        /// Pizza窗体相关委托
        /// </summary>
        /// <param name="form">显示该窗体的父窗体</param>
        /// <param name="orderDetailId">确定的订单列表Id</param>
        /// <param name="mealDishId">确定的套餐菜Id</param>
        /// <param name="isMeal">是否套餐</param>
        /// <param name="isHalf">是否确定半份Pizza</param>
        private void DelegateBizShowPizzaEvent(Form form, int orderDetailId, int mealDishId, bool isMeal, bool isHalf)
        {
            // The calling form is hidden while _epf runs modally and is shown again afterwards, so
            // the two never overlap.
            form.Hide();
            _epf.InitPizza(orderDetailId, mealDishId, isMeal, isHalf);
            _epf.ShowDialog();
            form.Show();
        }

        /// <summary>
        /// 备注窗体相关委托
        /// </summary>
        /// <param name="form">显示该窗体的父窗体</param>
        /// <param name="id">选择菜的列表Id</param>
        /// <param name="qty">选择菜的数量</param>
        /// <param name="suiteId">该菜的套餐列表Id</param>
        private void DelegateBizShowCommentEvent(Form form, int id, int qty, int suiteId)
        {
            // Same hide, modal dialog, show sequence as the pizza delegate; the trailing 0 passed
            // to InitDish is the discount argument that BtnCommentClick fills from the selected
            // line.
            form.Hide();
            _cf.InitDish(id, qty, suiteId, 0);
            _cf.ShowDialog();
            form.Show();
        }

        /// <summary>
        /// 套餐菜单
        /// </summary>
        /// <param name="dishId">套餐Id</param>
        /// <param name="isSuite">确定是否为Suite</param>
        private void DelegateBizShowMealEvent(int dishId, bool isSuite)
        {
            // Needs _pf, because it hides _pf during the meal dialog and shows it again
            // afterwards.
            if (_pf == null)
                return;
            _pf.Hide();
            _mealf.InitDish(dishId, 0, isSuite);
            if (_mealf.ShowDialog() == DialogResult.OK)
            {
                // After a confirmed meal, any side-dish slots beyond the sides already ordered
                // open the side-dish window.
                if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                    OpenSideDish();
            }
            _pf.Show();
        }

        /// <summary>
        /// 打开单品菜显示窗体
        /// </summary>
        private void OpenSideDish()
        {
            // Nothing opens when the side-dish list is empty. Otherwise _pf loses TopMost so the
            // side-dish window, made TopMost afterwards, stays above it.
            DataTable dt = DishBiz.GetSubDishList();
            if (dt.Rows.Count == 0)
                return;
            _pf.TopMost = false;
            _sdd.Init(dt);
            _sdd.Show();
            _sdd.Visible = true;
            _sdd.TopMost = true;
        }

        /// <summary>
        /// 关闭单品菜显示窗体
        /// </summary>
        /// <returns>是否关闭</returns>
        private int CloseSideDish()
        {
            // Returns 1 only when the side-dish window was visible and has just been hidden,
            // restoring TopMost on _pf; otherwise 0. The result lets a caller tell whether
            // anything was closed.
            if (_sdd == null)
                return 0;
            if (_sdd.Visible)
            {
                if (_pf != null)
                    _pf.TopMost = true;
                _sdd.Hide();
                _sdd.Visible = false;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Suite窗体相关委托事件 
        /// </summary>
        private void SendDishBizSendDishEvent()
        {
            // Raised when a dish has been sent from another form: the selection is dropped and the
            // order list is rebuilt.
            _selectItem.ID = -1;
            InitOrderMenu();
        }

        ///<summary>显示单品菜窗体
        /// </summary>
        private void ShowSubDishBizEvent()
        {
            // The side-dish strip shows while the order has more side slots (SubDishNum) than
            // ordered sides (OrderSubDishNum).
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                tlp_TopDishClass.Visible = true;
            else
                tlp_TopDishClass.Visible = false;
        }

        /// <summary>
        /// 初始化菜单页面的是否显示Sub属性
        /// </summary>
        /// <param name="isShow">是否显示sub</param>
        private void InitShowSubDishBizEvent(bool isShow)
        {
            // Stores the flag raised through DelegateBiz; DishClick overwrites it from each
            // clicked row's CanAddSide column.
            _isShowSubDish = isShow;
        }

        #endregion

        #region 初始化数据(菜单、分类、菜单列表)

        private void Resources()
        {
            // Localised captions. SetDishButton can later replace the btnEditSuite and btnComment
            // captions depending on the selected line.
            btnCancel.Text = Epos_Resource.GetResource.GetNamebyKey("CancelOrder");
            btnOrderComment.Text = Epos_Resource.GetResource.GetNamebyKey("OrderComment");
            btnConvert.Text = Epos_Resource.GetResource.GetNamebyKey("ConvertOrderType");
            btnEditSuite.Text = Epos_Resource.GetResource.GetNamebyKey("EditMeal");
            btnRename.Text = Epos_Resource.GetResource.GetNamebyKey("DishRename");
            btnTempDish.Text = Epos_Resource.GetResource.GetNamebyKey("TempDish");

            btnCommentNew.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
            btnComment.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
            btnDiscountNew.Text = Epos_Resource.GetResource.GetNamebyKey("DisCount");
            btnDiscount.Text = Epos_Resource.GetResource.GetNamebyKey("DisCount");

            // The same button sends to the kitchen in table mode and pays otherwise, matching the
            // two branches of SendKitchen.
            btnCash.Text = _isTable ? Epos_Resource.GetResource.GetNamebyKey("SendKitchen") : Epos_Resource.GetResource.GetNamebyKey("PayOrder");
            btnOrderOption.Text = Epos_Resource.GetResource.GetNamebyKey("OrderOption");
            btnFinishOrder.Text = Epos_Resource.GetResource.GetNamebyKey("SuspendOrder");
            btnUseCoupon.Text = Epos_Resource.GetResource.GetNamebyKey("RedeemCoupon");
        }

        /// <summary>
        /// 加载菜单、分类、菜单列表数据
        /// </summary>
        private void OrderMainFormLoad(object sender, EventArgs e)
        {
            /*  注册静态委托事件  */
            DelegateBiz.OpenSuiteSideDishX += OpenSideDishX; //Suite窗体相关委托
            // These static events are removed again in OrderMainFormFormClosed. A static event
            // still holding this form's handlers would keep a closed form reachable and call into
            // it, so the two lists must stay in step.
            DelegateBiz.OpenSuiteSideDishM += OpenSideDishM;
            DelegateBiz.OpenCombinationFormEvent += OpenCombinationForm;
            DelegateBiz.CloseCombinationFormEvent += CloseCombinationForm;
            DelegateBiz.CloseSuiteSideDishX += CloseSideDishX;
            DelegateBiz.OpenSuiteSideDishY += OpenSideDishY;
            DelegateBiz.CloseSuiteSideDishY += ClosSideDishY;
            DelegateBiz.SendDishEvent += SendDishBizSendDishEvent;
            DelegateBiz.ShowSubDishEvent += ShowSubDishBizEvent; //自定义套餐数量大于已点数量
            DelegateBiz.CloseSuiteSideDish += CloseSideDish;
            DelegateBiz.InitShowSubDishEvent += InitShowSubDishBizEvent; //单品菜窗体相关委托
            DelegateBiz.ShowMealEvent += DelegateBizShowMealEvent; //套餐窗体相关委托
            DelegateBiz.ShowCommentEvent += DelegateBizShowCommentEvent; //备注窗体相关委托
            DelegateBiz.ShowEditPizzaEvent += DelegateBizShowPizzaEvent; //Pizza窗体相关委托
            DelegateBiz.HideHistoryEvent += HideHistory;
            // panel3 is disabled by SendKitchen while paying; it starts enabled here and ShowForm
            // re-enables it.
            panel3.Enabled = true;
            _selectItem.ID = -1;
            OrdersBean.OrderDetailId = 0;
            // Order type 5, labelled Eat in by ClearMenu, gets a SeatForm, and the order-type
            // picture is disabled, which blocks PictureBox1Click for it.
            if (OrdersBean.OrderType == 5)
            {
                _sf = new Epos_old.Forms.SeatForm();
                pictureBox1.Enabled = false;
            }
            // Loads the existing order, or ends the screen through FinishOrder when
            // OrdersBean.OrderId is 0.
            NewOrder();

            // The coupon lookup runs only when CheckCellPhone returns a non-empty number for the
            // customer's phone.
            string mobile = Common.CheckCellPhone(OrdersBean.CustomerPhone);
            if (mobile.Length > 0)
            {
                Action<int> action = param0 =>
                {
                    // The callback acts at most once, because it stops the watch. One that arrives
                    // after Return or checkout has already stopped the watch does nothing.
                    if (!_getCpWatch.IsRunning)
                        return;
                    _getCpWatch.Stop();
                    // The notice only appears when the order has no used coupon yet and the reply
                    // came within 3000 ms of the start.
                    if (OrdersBean.CpUsed.CpEtyId == 0 && _getCpWatch.ElapsedMilliseconds < 3000)
                    {
                        CouponDownResultModel cpRm = OrdersBean.CouponDownResult;
                        // The stored result is accepted only if Re is 1 and it was a search of
                        // type 1 for this same mobile, so an answer for another customer is
                        // ignored.
                        if (null != cpRm && cpRm.Re == 1 && cpRm.Cpim.SearchType == 1 && cpRm.Cpim.SearchStr == mobile)
                        {
                            List<CouponDownModel> couponDownList = new List<CouponDownModel>();
                            foreach (CouponDownModel cdm in cpRm.CpList)
                            {
                                // Only coupons that CouponDao reports as available are offered.
                                if (CouponDao.CheckCouponAvailable(cdm))
                                    couponDownList.Add(cdm);
                            }
                            if (couponDownList.Count > 0)
                            {
                                // Floating forms are hidden around the modal notice and then
                                // restored, and the list is rebuilt because a coupon may have been
                                // applied.
                                HideForm();
                                Epos_old.Forms.CouponNoticeForm cnf = new Epos_old.Forms.CouponNoticeForm(couponDownList);
                                cnf.ShowDialog();
                                cnf.Dispose();
                                ShowForm();
                                InitOrderMenu();
                            }
                        }
                    }
                };
                // The watch is reset and started just before the asynchronous request, so
                // ElapsedMilliseconds in the callback measures only this request.
                _getCpWatch.Reset();
                _getCpWatch.Start();
                new MarketingBiz().BeginGetCouponPos(new CouponInquireModel {SearchType = 1, SearchStr = mobile, CusStr = OrdersBean.CustomerPhone, OrderCost = OrdersBean.OrderCost, OrderType = OrdersBean.OrderType, ShopId = Common.ShopId }, action);
                MarketingBiz.NcCouponIssue(mobile, OrdersBean.OrderId);
            }
        }

        /// <summary>
        /// 隐藏菜单历史记录
        /// </summary>
        private void HideHistory()
        {
            lvMenu.SetShowHistory(false);
        }

        /// <summary>
        /// 关闭窗体时注销委托事件
        /// </summary>
        private void OrderMainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            /*  关闭静态委托事件  */
            DelegateBiz.OpenSuiteSideDishX -= OpenSideDishX; //Suite窗体相关委托
            // Mirror of the registration list in OrderMainFormLoad; every handler added there must
            // be removed here.
            DelegateBiz.OpenSuiteSideDishM -= OpenSideDishM;
            DelegateBiz.OpenCombinationFormEvent -= OpenCombinationForm;
            DelegateBiz.CloseCombinationFormEvent -= CloseCombinationForm;
            DelegateBiz.CloseSuiteSideDishX -= CloseSideDishX;
            DelegateBiz.OpenSuiteSideDishY -= OpenSideDishY;
            DelegateBiz.CloseSuiteSideDishY -= ClosSideDishY;
            DelegateBiz.SendDishEvent -= SendDishBizSendDishEvent;
            DelegateBiz.ShowSubDishEvent -= ShowSubDishBizEvent; //自定义套餐数量大于已点数量
            DelegateBiz.InitShowSubDishEvent -= InitShowSubDishBizEvent; //单品菜窗体相关委托
            DelegateBiz.CloseSuiteSideDish -= CloseSideDish;
            DelegateBiz.ShowMealEvent -= DelegateBizShowMealEvent; //套餐窗体相关委托
            DelegateBiz.ShowCommentEvent -= DelegateBizShowCommentEvent; //备注窗体相关委托
            DelegateBiz.ShowEditPizzaEvent -= DelegateBizShowPizzaEvent; //Pizza窗体相关委托
            DelegateBiz.HideHistoryEvent -= HideHistory;
            if (_sf != null)
                _sf.Dispose();
            if (_pf != null && _pf.Visible)
                _pf.Hide();
        }

        /// <summary>
        /// 根据订单类型初始化菜单
        /// </summary>
        private void InitMenu()
        {
            // The table from GetMenuList is disposed by the using block, so a copy is kept in
            // _dtDishMenu. When Common.GetPizzaState is set or the first row has ID -1, a row with
            // ID 0 named Pizza is put first, and InitDishClass treats MenuId 0 as that entry.
            using (DataTable dt = DishBiz.GetMenuList())
            {
                if (dt != null)
                {
                    if (Common.GetPizzaState || (dt.Rows.Count != 0 && dt.Rows[0]["ID"].Equals(-1)))
                    {
                        DataRow drTemp = dt.NewRow();
                        drTemp["ID"] = 0;
                        drTemp["Name"] = "Pizza";
                        dt.Rows.InsertAt(drTemp, 0);
                    }
                    _dtDishMenu = dt.Copy();
                }
            }
        }

        /// <summary>
        /// 寻找菜单
        /// </summary>
        private void FindMenuId()
        {
            // Positions the menu page on OrdersBean.MenuId. A match within the first seven rows
            // keeps page start 0; a later match at row i starts the page at i, so MenuId found at
            // row 9 gives PageStart 9.
            bool isFindMenuId = false;
            if (_dtDishMenu.Rows.Count == 0)
                return;
            for (int i = 0; i < _dtDishMenu.Rows.Count; i++)
            {
                if (_dtDishMenu.Rows[i]["ID"].Equals(OrdersBean.MenuId))
                {
                    _menuPage.PageStart = i < _pageSize[0] ? 0 : i;
                    FillButton(1);
                    isFindMenuId = true;
                    break;
                }
            }
            // An unknown MenuId falls back to the first menu. FillButton(1) only reloads the dish
            // classes when the current MenuId appears on the page shown.
            if (!isFindMenuId)
            {
                OrdersBean.MenuId = Convert.ToInt32(_dtDishMenu.Rows[0]["ID"]);
                FillButton(1);
            }
        }

        private void InitDishClass()
        {
            // Side dishes restart at their first page whenever the menu changes.
            _subDishPage.PageStart = 0;
            _dtDishClass = DishBiz.GetDishClassDoubleLanguage();
            _dtSubDish = DishBiz.GetSubDishList();
            int firstNotPizzaClass = 0;
            int pizzaClass = 0;
            // For a real menu (MenuId not 0), the scan stops at the first class of DishClassType
            // 2, keeping its ID in pizzaClass, and remembers the first class before it in
            // firstNotPizzaClass.
            if (OrdersBean.MenuId != 0)
            {
                foreach (DataRow dataRow in _dtDishClass.Rows)
                {
                    if (dataRow["DishClassType"].Equals(2))
                    {
                        pizzaClass = Convert.ToInt32(dataRow["ID"]);
                        break;
                    }
                    if (firstNotPizzaClass == 0)
                        firstNotPizzaClass = Convert.ToInt32(dataRow["ID"]);
                }
            }
            // Whenever any class exists, the dish grid opens on the first row's class, whatever
            // the scan found.
            if (_dtDishClass.Rows.Count != 0)
                firstNotPizzaClass = Convert.ToInt32(_dtDishClass.Rows[0]["ID"]);
            //加入开菜记录的链接
            DataRow drTop = _dtDishClass.NewRow();
            // The history pseudo-class is appended after the scan, so it never becomes the first
            // class; it gets ID -1.
            drTop["ID"] = -1;
            drTop["DisplayName"] = "Open Product History";
            _dtDishClass.Rows.Add(drTop);

            // Fills the class grid and the side-dish strip, then hides the strip until the
            // side-dish count below asks for it.
            FillButton(2);
            FillButton(3);
            tlp_TopDishClass.Visible = false;
            // With no classes, the dish buttons are simply hidden.
            if (firstNotPizzaClass == 0)
                ClearDish();
            else
                InitDish(firstNotPizzaClass);
            // _pf is initialised and shown when the menu has a class of type 2, or is the ID 0
            // entry added by InitMenu. Otherwise it is hidden and focus goes to the dish name box.
            if (pizzaClass != 0 || OrdersBean.MenuId == 0)
            {
                _pf.InitPizza(pizzaClass);
                if (!_pf.Visible)
                {
                    _pf.TopMost = true;
                    BeginInvoke(new Action(() => { _pf.Enabled = true; _pf.Show(); })); //from the message loop, enabled: under Mono ShowDialog disables every other form after Load, hidden ones too
                }
            }
            else
            {
                _pf.Hide();
                tbDishName.Focus();
            }
            // _pf.Show above is deferred by BeginInvoke, so a _pf that was hidden before is still
            // invisible here, and the strip is shown instead of the side-dish window.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                if (_pf != null && _pf.Visible)
                    OpenSideDish();
                else
                    tlp_TopDishClass.Visible = true;
            }
        }

        private void SearchDish(bool isEnterKey)
        {
            // tb keeps the text as it was on entry, because the auto-click below clears the box;
            // tb alone decides the clear-down at the end.
            string tb = _inputText; //防止输入框联
            if (_inputText.Length > 0)
            {
                _dishPage.PageStart = 0;
                // Both branches strip CRLF pairs and query by the current search type; input made
                // only of line breaks leaves _dtDish unchanged.
                if (LocalBean.Gc(92, "IntFlag").Equals((short) 1) && _searchType == 0)
                {
                    if (_inputText.Replace("\r\n", "").Length > 0)
                        _dtDish = DishBiz.GetDishList(_inputText.Replace("\r\n", ""), _searchType);
                }
                else
                {
                    if (_inputText.Replace("\r\n", "").Length > 0)
                        _dtDish = DishBiz.GetDishList(_inputText.Replace("\r\n", ""), _searchType);
                }
                // A single match is added at once when LocalBean.Gc(92, "IntFlag") equals short 1;
                // comboButton1 holds row 0 because the page was just reset. With several matches,
                // only Enter picks the first.
                FillDish();
                if (_dtDish.Rows.Count == 1 && LocalBean.Gc(92, "IntFlag").Equals((short) 1))
                {
                    tbDishName.Text = "";
                    DishClick(comboButton1, null);
                    tbDishName.Focus();
                }
                else if (_dtDish.Rows.Count > 1)
                {
                    if (isEnterKey)
                    {
                        tbDishName.Text = "";
                        DishClick(comboButton1, null);
                        tbDishName.Focus();
                    }
                }
            }
            // Input containing a line break, or longer than 20 characters, is cleared after the
            // search, so the next entry starts empty.
            if (tb.Contains("\r\n") || tb.Length > 20)
            {
                _inputText = "";
                tbDishName.Text = "";
            }
        }

        private void TbDishNameLeave(object sender, EventArgs e)
        {
            // Focus returns to the search box whenever it leaves, so typed or scanned input always
            // lands there.
            tbDishName.Focus();
        }

        private void InitDish(int dishClassId, int type = 0)
        {
            // A class change always shows the first page of its dishes. With type 1 (a class
            // button click), a class whose only dish has Advanced 4 opens that dish straight away.
            _dishPage.PageStart = 0;
            _dtDish = DishBiz.GetDishList(dishClassId);
            FillDish();
            if (type == 1)
            {
                if (_dtDish.Rows.Count == 1 && _dtDish.Rows[0]["Advanced"].Equals(4))
                    DishClick(comboButton1, null);
            }
        }

        private void ClearDish()
        {
            // Hides every dish button; used when the menu has no classes.
            foreach (Control control in gbDish.Controls)
            {
                if (control is ComboButton)
                {
                    control.Visible = false;
                }
            }
        }

        private ComboButton FindCbById(int id)
        {
            // Ids are zero-based: id 0 finds comboButton1 and id 39 finds comboButton40. Returns
            // null when no control has that name.
            Control[] cntrl = gbDish.Controls.Find("comboButton" + (id + 1), false);
            return cntrl.Length > 0 ? (ComboButton) cntrl[0] : null;
        }

        private void FillDish()
        {
            // Starts from 40 buttons and gives the last one to Next when rows remain after this
            // page, then the next-to-last to Prev when past the first page. With 100 rows, page
            // start 0 shows rows 0 to 38 with Next on comboButton40; page start 39 shows rows 39
            // to 76 with Prev on comboButton39.
            int columeCount = _pageSize[2];
            if (_dishPage.PageStart + columeCount < _dtDish.Rows.Count)
            {
                columeCount -= 1;
                AddPageBt(FindCbById(columeCount), 2);
            }
            if (_dishPage.PageStart > 0)
            {
                columeCount -= 1;
                AddPageBt(FindCbById(columeCount), 1);
            }
            int index = 0;
            // Buttons are filled by position: comboButton1 to comboButton8 form the left column
            // from top to bottom, then the next columns follow, five columns of eight in gbDish.
            for (int i = _dishPage.PageStart; i < _dishPage.PageStart + columeCount; i++)
            {
                ComboButton cb = FindCbById(i - _dishPage.PageStart);
                // CenterText holds the absolute row index, which DishClick parses back. It is set
                // even on buttons past the last row, which are hidden through View.
                cb.CenterText = i.ToString();
                if (i < _dtDish.Rows.Count)
                {
                    cb.ButtonColor = BuildBtBackColor(_dtDish, i);
                    // When LocalBean.Gc(87, "IntFlag") is DBNull, or both language names match,
                    // DName fills one line. Otherwise value 1 or 2 picks one language, and 3 shows
                    // both on two 15-pixel lines.
                    if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || _dtDish.Rows[i]["NameLanguage1"].ToString().Trim() == _dtDish.Rows[i]["NameLanguage2"].ToString().Trim())
                    {
                        cb.TopText = _dtDish.Rows[i]["DName"].ToString();
                        cb.BTopHeight = 30;
                        cb.BTopHeight2 = 0;
                    }
                    else
                        switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                        {
                            case 1:
                                cb.TopText = _dtDish.Rows[i]["NameLanguage1"].ToString();
                                cb.BTopHeight = 30;
                                cb.BTopHeight2 = 0;
                                break;
                            case 2:
                                cb.TopText = _dtDish.Rows[i]["NameLanguage2"].ToString();
                                cb.BTopHeight = 30;
                                cb.BTopHeight2 = 0;
                                break;
                            case 3:
                                cb.TopText = _dtDish.Rows[i]["NameLanguage1"].ToString();
                                cb.TopText2 = _dtDish.Rows[i]["NameLanguage2"].ToString();
                                cb.BTopHeight = 15;
                                cb.BTopHeight2 = 15;
                                break;
                        }
                    cb.BlText = _dtDish.Rows[i]["Abbreviation"].ToString();
                    // The bottom-right text is the price after NewMenuDao.MenuPriceUp with two
                    // decimals, so 4.5 shows as 4.50. Advanced 4 dishes show no price.
                    cb.BrText = _dtDish.Rows[i]["Advanced"].Equals(4) ? "" : string.Format("{0:F2}", NewMenuDao.MenuPriceUp(Convert.ToDecimal(_dtDish.Rows[i]["Price"]), 1));
                    cb.View = true;
                    cb.Enabled = true;
                    index = i;
                }
                else
                {
                    cb.View = false;
                }
            }
            if (_dtDish.Rows.Count <= _dishPage.PageStart + columeCount - 8)
            {
                if (_pf != null && _pf.Visible)
                    _pf.Hide();
            }
            else
            {
                if (_pf != null && _pf.Visible)
                    _pf.Hide();
            }
            // PageEnd becomes one past the last row shown, which a Next click uses as the next
            // page start.
            _dishPage.PageEnd = index + 1;
        }

        private static void AddPageBt(ComboButton bt, int type)
        {
            switch (type)
            {
                case 1:
                    bt.TopText = Epos_Resource.GetResource.GetNamebyKey("Prev");

                    bt.CenterText = "@Prev";
                    break;
                case 2:
                    bt.TopText = Epos_Resource.GetResource.GetNamebyKey("Next");

                    bt.CenterText = "@Next";
                    break;
            }
            bt.BTopHeight = 30;
            bt.BTopHeight2 = 0;
            bt.BlText = "";
            bt.BrText = "";
            bt.ButtonColor = Color.Red;
            bt.TopColor = Color.White;
            bt.Enabled = true;
            bt.View = true;
        }

        private void DishClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Any dish button click first closes the suite, combination, history and side-dish
                // views.
                if (_sdy != null && _sdy.Visible)
                    _sdy.Hide();
                if (_cdx != null && _cdx.Visible)
                    _cdx.Hide();
                HideHistory();
                DelegateBiz.CloseSideDish();
                string dishCbCenterText = ((ComboButton) sender).CenterText;
                if (dishCbCenterText.Equals("@Prev")) //上一页
                {
                    if (_dishPage.PageStart > 0)
                    {
                        // Steps back by 38 rows, the size of a middle page with both paging
                        // buttons, or to 0 when that would reach the start: from page start 77 it
                        // goes to 39, and from 39 to 0.
                        _dishPage.PageStart = _dishPage.PageStart - (_pageSize[2] - 1) <= 0 ? 0 : _dishPage.PageStart - (_pageSize[2] - 2);
                        FillDish();
                    }
                }
                else if (dishCbCenterText.Equals("@Next")) //下一页
                {
                    // Next only moves while PageEnd still lies inside the table.
                    if (_dishPage.PageEnd < _dtDish.Rows.Count)
                    {
                        _dishPage.PageStart = _dishPage.PageEnd;
                        FillDish();
                    }
                }
                else
                {
                    int selectIndex;
                    // Non-numeric CenterText is ignored, and an index outside _dtDish ends the
                    // click with nothing inserted.
                    if (int.TryParse(dishCbCenterText, out selectIndex))
                    {
                        // TempDishId is cleared so the suite and combination branches read only an
                        // id set during this click.
                        OrdersBean.TempDishId = 0;
                        int orderDetailId = 0;
                        if (_dtDish.Rows.Count <= selectIndex || selectIndex < 0)
                            return;
                        int dishId = Convert.ToInt32(_dtDish.Rows[selectIndex]["ID"]);
                        decimal price = Convert.ToDecimal(_dtDish.Rows[selectIndex]["Price"]);
                        // _isShowSubDish follows the row's CanAddSide flag and feeds the side-slot
                        // count further down.
                        if (_dtDish.Rows[selectIndex]["CanAddSide"].Equals(true))
                            _isShowSubDish = true;
                        else
                            _isShowSubDish = false;
                        // Dishes flagged SeasonDish get a price dialog first and are inserted only
                        // when it returns OK.
                        if (_dtDish.Rows[selectIndex]["SeasonDish"].Equals(true))
                        {
                            Epos_old.Forms.PriceForm pc = new Epos_old.Forms.PriceForm(dishId, Convert.ToDecimal(_dtDish.Rows[selectIndex]["Price"]), 0, _dtDish.Rows[selectIndex]["dName"].ToString());
                            if (pc.ShowDialog() == DialogResult.OK)
                                orderDetailId = DishBiz.InsertDish(dishId, 0, false);
                            pc.Dispose();
                        }
                        else
                        {
                            switch (Convert.ToInt32(_dtDish.Rows[selectIndex]["Advanced"]))
                            {
                                case 4:
                                    int suiteArea = 0;
                                    DataSet ds = DishBiz.GetSuiteBundle(dishId, 0);
                                    // Needs both tables and both non-empty: table 0 lists the
                                    // suite areas, and table 1 the selectable dishes.
                                    if (ds == null || ds.Tables.Count != 2 || ds.Tables[0].Rows.Count == 0 || ds.Tables[1].Rows.Count == 0)
                                        return;
                                    DataTable dtDish = ds.Tables[1];
                                    dtDish.TableName = dtDish.Rows[0]["SuiteDishID"].ToString();
                                    // Each dish row gets Index, the 1-based position of its area
                                    // in table 0. suiteArea adds the rows of four buttons each
                                    // area needs, rounded up: IndexCount 6 gives 2 rows, 8 gives
                                    // 2, and 3 gives 1.
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        for (int j = 0; j < dtDish.Rows.Count; j++)
                                        {
                                            if (ds.Tables[0].Rows[i]["Suiteindex"].Equals(dtDish.Rows[j]["SuiteArea"]))
                                                dtDish.Rows[j]["Index"] = i + 1;
                                        }
                                        suiteArea += (Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/4)%1 > 0 ? (Convert.ToInt32(ds.Tables[0].Rows[i]["IndexCount"])/4 + 1) : Convert.ToInt32(Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/4);
                                    }
                                    // Up to four rows fit _sdy; more go to _sdx. The two take the
                                    // dish count and the order detail id in opposite argument
                                    // positions.
                                    if (suiteArea <= 4)
                                    {
                                        if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                                            tlp_TopDishClass.Visible = true;
                                        else
                                            tlp_TopDishClass.Visible = false;
                                        _sdy.InitSuiteDish(dtDish, 0, ds.Tables[0].Rows.Count);
                                        _sdy.TopMost = true;
                                        _sdy.Show();
                                    }
                                    else
                                    {
                                        _sdx.InitSuiteDish(dtDish, ds.Tables[0].Rows.Count, 0);
                                        _sdx.TopMost = true;
                                        _sdx.Show();
                                    }
                                    // Only a TempDishId set while the suite form was opening
                                    // counts as an inserted line; it is cleared afterwards.
                                    orderDetailId = OrdersBean.TempDishId;
                                    OrdersBean.TempDishId = 0;
                                    break;
                                case 3:
                                case 6:
                                    // Advanced 3 opens the meal form as a suite and 6 as a plain
                                    // meal. orderDetailId stays 0 here, so the refresh block below
                                    // is skipped.
                                    _mealf.InitDish(dishId, 0, Convert.ToInt32(_dtDish.Rows[selectIndex]["Advanced"]) == 3);
                                    if (_mealf.ShowDialog() != DialogResult.OK)
                                        break;
                                    break;
                                // -1 and -2 insert temporary and deli lines and write the price
                                // through DisplayControlBiz, just as a plain dish (1) does.
                                case -1:
                                    orderDetailId = DishBiz.InsertTempDish(dishId, 0);
                                    DisplayControlBiz.DisplayWrite(1, price);
                                    break;
                                case -2:
                                    orderDetailId = DeliBiz.InsertDeli(dishId);
                                    DisplayControlBiz.DisplayWrite(1, price);
                                    break;
                                case 5:
                                    orderDetailId = PizzaBiz.InsertDefaultPizza(dishId);
                                    break;
                                case 1:
                                    orderDetailId = DishBiz.InsertDish(dishId, 0, false);
                                    DisplayControlBiz.DisplayWrite(1, price);
                                    break;
                                // Combinations open a non-modal form and take any TempDishId it
                                // set.
                                case 8:
                                    OpenCombinationForm(dishId, 0);
                                    orderDetailId = OrdersBean.TempDishId;
                                    OrdersBean.TempDishId = 0;
                                    break;
                            }
                            // Dishes that open their own selection forms skip this step. For the
                            // rest, a dish that can take a side adds one side slot, and the strip
                            // shows while slots exceed ordered sides.
                            switch (Convert.ToInt32(_dtDish.Rows[selectIndex]["Advanced"]))
                            {
                                case 3:
                                case 6:
                                case 4:
                                case 8:
                                    break;
                                default:
                                    if (_isShowSubDish)
                                        OrdersBean.SubDishNum += 1;
                                    if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                                        tlp_TopDishClass.Visible = true;
                                    else
                                        tlp_TopDishClass.Visible = false;
                                    break;
                            }
                        }
                        // A non-zero detail id means a line was added: it becomes
                        // OrdersBean.OrderDetailId, the list is rebuilt, and the search box is
                        // emptied and focused.
                        if (orderDetailId != 0)
                        {
                            _selectItem.ID = -1;
                            OrdersBean.OrderDetailId = orderDetailId;
                            lvMenu.SetShowHistory(false);
                            InitOrderMenu();
                            OrdersBean.DishClassType = 0;
                            tbDishName.Text = "";
                            tbDishName.Focus();
                        }
                    }
                }
                // Selecting a dish hides _pf, but paging does not.
                if (!dishCbCenterText.Equals("@Next") && !dishCbCenterText.Equals("@Prev"))
                {
                    if (_pf != null)
                    {
                        if (_pf.Visible)
                            _pf.Hide();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than shown. The web-order log entry after the catch
                // is written whether or not the click succeeded.
                Common.SaveLogicText(1, "DishClick  \n" + ex.Message + "\n" + ex.StackTrace, true);
            }
            OrderBiz.AddWebOrderLog("DishClick Menu Page");
        }

        private Button BuildBt(string btName, string btText, int type)
        {
            // Shortcut that uses white text on a red background.
            return BuildBt(btName, btText, type, Color.White, Color.Red);
        }

        private void BtnMergeClick(object sender, EventArgs e)
        {
            // The selection is dropped before the list is rebuilt after merging.
            DishBiz.MergeDish();
            _selectItem.ID = -1;
            InitOrderMenu();
        }

        private void BtnSplitClick(object sender, EventArgs e)
        {
            // Only dish lines (Type 1) with a quantity above 1, read from Name[0], can be split;
            // the same line is reselected after the rebuild.
            if (_selectItem.ID <= 0 || _selectItem.Type != 1)
                return;
            int count = Convert.ToInt32(_selectItem.Name[0]);
            if (count <= 1)
                return;
            DishBiz.SplitSelectDish(_selectItem.ID, count);
            InitOrderMenu(_selectItem.ID, _selectItem.MenuType);
        }

        private Button BuildBt(string btName, string btText, int type, Color foreColor, Color backColor)
        {
            // Maps the button kind to its click handler: 1 for menus, 2 and 4 for classes, 3 for
            // side dishes, 5 for paging. Class buttons are 100 wide to match the 100-pixel columns
            // of tlp_DishClass, all others are 120, and every button is 55 high.
            EventHandler eventHandler = null;
            int width = 120;
            switch (type)
            {
                case 1:
                    eventHandler = BtMenuClick;
                    break;
                case 2:
                    eventHandler = BtClassClick;
                    width = 100;
                    break;
                case 3:
                    eventHandler = BtSubDishClick;
                    break;
                case 4:
                    eventHandler = BtClassClick;
                    break;
                case 5:
                    eventHandler = BtPageClick;
                    break;
            }
            return Common.BuildButton(btName, btText, width, 55, backColor, foreColor, new Padding(0), eventHandler);
        }


        private void BtnReturnClick(object sender, EventArgs e)
        {
            // Stopping the watch suppresses any coupon notice still pending.
            _getCpWatch.Stop();
            bool isCancel = false;
            DelegateBiz.CloseSideDish();
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            if (_pf != null && _pf.Visible)
                _pf.Hide();
            if (_sf != null && _sf.Visible)
                _sf.Hide();
            // An order without a RealOrderId is cancelled after a plain confirmation. One that has
            // a RealOrderId needs the operator confirmation and is cancelled by its id.
            if (OrdersBean.RealOrderId == 0) //当前订单是否已提交订单
            {
                // Web orders go through _mf. On OK, the trace is removed when a web order id
                // exists, the order is cancelled, and a message with PlanId 2 is sent using the
                // text _mf produced.
                if (OrdersBean.IsWebOrder)
                {
                    MessageBean.GetMessage();
                    _mf.OrderId = OrdersBean.OrderId;
                    if (_mf.ShowDialog() == DialogResult.OK)
                    {
                        _selectItem.ID = -1;
                        if (OrdersBean.WebOrderId != 0)
                            OrderBiz.DeleteTrace(OrdersBean.WebOrderId, OrdersBean.IsWebOrder);
                        OrderBiz.CancelWebOrder(OrdersBean.OrderId);
                        SendMessageBiz.Send(new SendMessageBiz.StMessage {Email = MessageBean.Email, EmailText = _mf._messageText, MessagText = OrdersBean.CouponDiscount.ToString(), OrderId = OrdersBean.OrderId, Phone = MessageBean.Phone, PlanId = 2, StaffId = StaffBean.StaffId});
                        isCancel = true;
                        OrdersBean.IsWebOrder = false;
                    }
                    MessageBean.ClearMessage();
                }
                else
                {
                    Epos_old.Forms.ConfirmForm cf = new Epos_old.Forms.ConfirmForm("CancelOrderMessage", 2);
                    if (cf.ShowDialog() == DialogResult.OK)
                    {
                        _selectItem.ID = -1;
                        OrderBiz.CancelOrder();
                        isCancel = true;
                    }
                }
            }
            else
            {
                Epos_old.Forms.ConfirmForm cf = new Epos_old.Forms.ConfirmForm("CancelOrderOperator", 2);
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    _selectItem.ID = -1;
                    OrderBiz.CancelOrder(OrdersBean.OrderId);
                    isCancel = true;
                }
                cf.Dispose();
            }
            // Only a confirmed cancel ends the screen through FinishOrder and clears the display;
            // declining leaves the order open.
            if (isCancel)
            {
                FinishOrder();
                DisplayControlBiz.DisplayClear();
            }
        }

        private void BtClassClick(object sender, EventArgs e)
        {
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            DelegateBiz.CloseSideDish();
            // Class buttons carry the class ID in their Name. An ID of 0 only hides the floating
            // forms.
            int dishClassId = Convert.ToInt32(((Button) sender).Name);
            if (dishClassId == 0) //为0为开菜记录
            {
                HideForm();
                return;
            }
            // Classes of DishClassType 2 also refill _pf and bring it up on top.
            InitDish(dishClassId, 1);
            DataRow[] dr = _dtDishClass.Select("ID=" + dishClassId);
            if (dr.Length > 0 && dr[0]["DishClassType"].Equals(2)) //pizza 分类
            {
                _pf.InitPizza(dishClassId);
                if (!_pf.Visible)
                {
                    _pf.TopMost = true;
                    _pf.Show();   
                }
            }
        }

        private void BtMenuClick(object sender, EventArgs e)
        {
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            DelegateBiz.CloseSideDish();
            Button bt = (Button) sender;
            // Menu buttons carry the menu ID in their Name. FillButton(1) marks that menu red and
            // reloads classes and dishes when it is on the page shown.
            OrdersBean.MenuId = Convert.ToInt32(bt.Name);
            FillButton(1);
        }

        private void BtSubDishClick(object sender, EventArgs e)
        {
            DelegateBiz.CloseSideDish();
            // The button name is the row index into _dtSubDish. The new line is inserted with
            // quantity 1 and its price written to the display; the strip hides once ordered sides
            // reach the available slots.
            OrdersBean.OrderDetailId = DishBiz.InsertSubDish(0, Convert.ToInt32(_dtSubDish.Rows[int.Parse(((Button) sender).Name)]["ID"]), 1);
            DisplayControlBiz.DisplayWrite(1, OrderBiz.GetOrderDetailPrice(OrdersBean.OrderDetailId, 0));
            _selectItem.ID = -1;
            OrdersBean.OrderSubDishNum += 1;
            InitOrderMenu();
            if (OrdersBean.OrderSubDishNum >= OrdersBean.SubDishNum)
                tlp_TopDishClass.Visible = false;
            OrderBiz.AddWebOrderLog("BtSubDishClick（Menu page: Sub Dish）");
        }

        private void BtPageClick(object sender, EventArgs e)
        {
            Button bt = (Button) sender;
            int count = 0;
            int type = 0;
            int pageSize = 0;
            if (bt == null)
                return;
            // Each paging button name picks the page set, the row count and the page size.
            // Top-class pages count only rows whose IsTop is true, but they share _subDishPage
            // with the side dishes.
            switch (bt.Name)
            {
                case "MenuPageNext":
                case "MenuPagePrev":
                    type = 1;
                    _ps = _menuPage;
                    count = _dtDishMenu.Rows.Count;
                    pageSize = _pageSize[0];
                    break;
                case "ClassPageNext":
                case "ClassPagePrev":
                    type = 2;
                    _ps = _dishClassPage;
                    count = _dtDishClass.Rows.Count;
                    pageSize = _pageSize[1];
                    break;
                case "SubDishPageNext":
                case "SubDishPagePrev":
                    type = 3;
                    _ps = _subDishPage;
                    count = _dtSubDish.Rows.Count;
                    pageSize = _pageSize[3];
                    break;
                case "SubClassPageNext":
                case "SubClassPagePrev":
                    type = 4;
                    _ps = _subDishPage;
                    count = _dtDishClass.Select("IsTop = 'true'").Length;
                    pageSize = _pageSize[1];
                    break;
            }

            // Next starts at PageEnd. Prev steps back by pageSize minus 2, or to 0 when PageStart
            // minus pageSize plus 1 is not positive: with 18 class cells, 25 classes and PageStart
            // 16, 16 - 18 + 1 = -1, so the first page returns.
            if (bt.Name.EndsWith("Next")) //下一页
            {
                if (_ps.PageEnd < count)
                {
                    _ps.PageStart = _ps.PageEnd;
                    FillButton(type);
                }
            }
            else
            {
                if (_ps.PageStart > 0)
                {
                    _ps.PageStart = _ps.PageStart - pageSize + 1 <= 0 ? 0 : _ps.PageStart - (pageSize - 2);
                    FillButton(type);
                }
            }
        }


        private void FillButton(int fillType)
        {
            // Chooses the table, target panel, page size and column count for each kind, and
            // points _ps at that kind's PageSet before the overload reads it.
            TableLayoutPanel tlp = new TableLayoutPanel();
            DataTable dt = new DataTable();
            int pageSize = 0;
            int rowIndex = 0;
            int colCount = 0;
            string pageName = "";
            switch (fillType)
            {
                case 1:
                    _ps = _menuPage;
                    dt = _dtDishMenu;
                    tlp = tlp_Menu;
                    pageSize = _pageSize[0];
                    pageName = "Menu";
                    colCount = _pageSize[0];
                    break;
                case 2:
                    _ps = _dishClassPage;
                    dt = _dtDishClass;
                    pageSize = _pageSize[1];
                    tlp = tlp_DishClass;
                    pageName = "Class";
                    // Class paging buttons go in row 2, the last of the three rows of
                    // tlp_DishClass; the other panels have a single row.
                    colCount = 6;
                    rowIndex = 2;
                    break;
                case 3:
                    _ps = _subDishPage;
                    dt = _dtSubDish;
                    pageSize = _pageSize[3];
                    tlp = tlp_TopDishClass;
                    pageName = "SubDish";
                    colCount = _pageSize[3];
                    break;
                case 4:
                    _ps = _subDishPage;
                    // Kind 4 lists only rows whose IsTop is true, copied into a clone so
                    // _dtDishClass itself stays unchanged.
                    dt = _dtDishClass.Clone();
                    pageSize = _pageSize[3];
                    if (_dtDishClass != null && _dtDishClass.Columns.Count != 0)
                    {
                        DataRow[] drs = _dtDishClass.Select("IsTop = 'true'");
                        for (int i = 0; i < drs.Length; i++)
                        {
                            dt.Rows.Add(drs[i].ItemArray);
                        }
                        tlp = tlp_TopDishClass;
                        pageName = "SubClass";
                    }
                    colCount = 6;
                    break;
            }
            FillButton(tlp, pageName, fillType, dt, rowIndex, pageSize, colCount);
        }

        private void FillButton(TableLayoutPanel ch, string pageName, int fillType, DataTable dtPage, int row, int pageSize, int colCount)
        {
            // Clears the panel, then reserves two cells whenever a page lies before or after. Prev
            // and Next go in the last two columns of the given row, and data buttons flow into the
            // free cells.
            Common.ControlClear(ch.Controls, true);
            bool ispage = _ps.PageStart + pageSize < dtPage.Rows.Count || _ps.PageStart > 0;
            if (ispage)
                pageSize -= 2;

            Button btPageNext;
            // Three cases: a middle page gets both buttons enabled, the last page a greyed Next,
            // and the first page a greyed Prev. With 25 classes and 18 cells, page start 0 shows
            // 16 classes with Next enabled, and page start 16 shows the other nine with Next
            // greyed.
            if (_ps.PageStart + pageSize < dtPage.Rows.Count && _ps.PageStart > 0)//两页面
            {
                btPageNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                btPageNext.Enabled = true;
                ch.Controls.Add(btPageNext, colCount - 1, row);

                btPageNext = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                btPageNext.Enabled = true;
                ch.Controls.Add(btPageNext, colCount - 2, row);
            }

            if (_ps.PageStart + pageSize >= dtPage.Rows.Count && _ps.PageStart > 0)//上下页面
            {
                btPageNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                btPageNext.Enabled = false;
                btPageNext.BackColor = Color.Gray;
                ch.Controls.Add(btPageNext, colCount - 1, row);

                btPageNext = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                btPageNext.Enabled = true;
                ch.Controls.Add(btPageNext, colCount - 2, row);
            }

            if (_ps.PageStart + pageSize < dtPage.Rows.Count && _ps.PageStart <= 0)//下一页面
            {
                btPageNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                btPageNext.Enabled = true;
                ch.Controls.Add(btPageNext, colCount - 1, row);

                btPageNext = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                btPageNext.Enabled = false;
                btPageNext.BackColor = Color.Gray;
                ch.Controls.Add(btPageNext, colCount - 2, row);
            }
            int startNum = _ps.PageStart;
            // PageEnd first holds the planned end; after the loop it is the index after the last
            // row added, which Next uses as its start.
            _ps.PageEnd = startNum + pageSize;
            bool isFind = false;
            for (; startNum < _ps.PageEnd && startNum < dtPage.Rows.Count; startNum++)
            {
                Color btColor = Color.DarkSlateBlue;
                string name = "", text = "";
                switch (fillType)
                {
                    case 1:
                        name = dtPage.Rows[startNum]["ID"].ToString();
                        text = dtPage.Rows[startNum]["Name"].ToString();
                        if (dtPage.Rows[startNum]["ID"].Equals(OrdersBean.MenuId))
                        {
                            btColor = Color.Red;
                            isFind = true;
                        }
                        break;
                    case 2:
                    case 4:
                        name = dtPage.Rows[startNum]["ID"].ToString();
                        text = dtPage.Rows[startNum]["DisplayName"].ToString();
                        btColor = BuildBtBackColor(dtPage, startNum);
                        break;
                    case 3:
                        name = startNum.ToString();
                        text = dtPage.Rows[startNum]["dName"].ToString();
                        btColor = BuildBtBackColor(dtPage, startNum);
                        break;
                }
                // Buttons get gold text on the row's colour. Menus use dark slate blue, except the
                // current MenuId, which is red.
                ch.Controls.Add(BuildBt(name, text, fillType, Color.Gold, btColor));
            }
            _ps.PageEnd = startNum;
            // Filling menus cascades into InitDishClass only when the current menu appeared on
            // this page, so paging through menus does not reload dishes unless the selected menu
            // is visible.
            if (fillType == 1)
            {
                if (isFind)
                    InitDishClass();
            }
        }

        private static Color BuildBtBackColor(DataTable dtPage, int i)
        {
            // The Color column holds one leading character and six hex digits, such as #FF8000.
            // The first character is dropped and FF prepended for full opacity, giving FFFF8000;
            // Convert.ToInt32 with base 16 reads all eight digits into a negative int whose bits
            // Color.FromArgb uses as ARGB. An empty or missing colour gives dark slate blue.
            if (dtPage.Columns.Contains("Color") && dtPage.Rows[i]["Color"].ToString().Length > 0)
                return Color.FromArgb(Convert.ToInt32("FF" + dtPage.Rows[i]["Color"].ToString().Remove(0, 1), 16));
            return Color.DarkSlateBlue;
        }

        private void InitOrderMenu(int id = 0, int type = 0)
        {
            // Id 0 means keep the current selection, including its menu type. Without an order,
            // only the header rows are listed.
            if (id == 0)
            {
                id = _selectItem.ID;
                type = _selectItem.MenuType;
            }
            ClearMenu();
            if (OrdersBean.OrderId != 0)
            {
                ShowMenu(id, type);
            }
        }


        private void ShowMenu(int id, int type)
        {
            int subDishNum = 0, orderSubDishNum = 0;
            // Rebuilds the list and recounts both side-dish counters from the stored order,
            // overwriting any increments made by click handlers.
            List<OrderMenuItem> orderItems = NewMenuBiz.GetOrderMenuList(OrdersBean.OrderId.ToString(), 1, true, "");
            int dishCount = 0;
            foreach (OrderMenuItem item in orderItems)
            {
                // Lines of type 3 and 5 show green. Other lines take the colour of their
                // DishClassType from LocalBean.DtClassType, converted the same way as in
                // BuildBtBackColor.
                if (item.Type == 3 || item.Type == 5)
                {
                    item.ShowColor = Color.Green;
                }
                else
                {
                    DataRow[] dr = LocalBean.DtClassType.Select(string.Format("ID = '{0}'", item.DishClassType));
                    if (dr.Length > 0)
                        item.ShowColor = Color.FromArgb(Convert.ToInt32("FF" + dr[0]["RGBString"].ToString().Remove(0, 1), 16));
                }
                // Ordered sides (Advanced 2) add their quantity to OrderSubDishNum, and lines that
                // allow a side outside a suite add theirs to SubDishNum. Two such dishes and one
                // side give 2 and 1, so the side-dish view stays open.
                if (item.Advanced == 2)
                    orderSubDishNum += item.DishQty;
                if (item.CanAddSide && item.SuiteId == 0)
                    subDishNum += item.DishQty;
                if (item.DishQty > 0)
                    dishCount += item.DishQty;
            }
            _hasDish = dishCount > 0;
            OrdersBean.SubDishNum = subDishNum;
            OrdersBean.OrderSubDishNum = orderSubDishNum;
            lvMenu.AddMenuItems(orderItems, true, id, type, OrdersBean.RealOrderId == 0);
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                if (_pf != null && _pf.Visible)
                    OpenSideDish();
                else
                    tlp_TopDishClass.Visible = true;
            }
            else
            {
                CloseSideDish();
                tlp_TopDishClass.Visible = false;
            }
            // For eat-in orders in table mode whose temporary service type is 1 or blank, the
            // default charge is recalculated from the customer count.
            if (OrdersBean.OrderType == 5)
            {
                using (DataTable dtTempService = OrdersDao.GetTempServiceInfo(OrdersBean.OrderId))
                {
                    if (dtTempService.Rows.Count > 0)
                    {
                        if ((dtTempService.Rows[0]["ServiceType"].ToString() == "1") || (dtTempService.Rows[0]["ServiceType"].ToString().Trim() == ""))
                        {
                            if (_isTable && OrdersBean.OrderType == 5)
                                OrdersBean.DefaultCharge = TableBiz.GetServiceCharge(OrdersBean.CustomerNum, 83);
                        }
                    }
                }
            }
            BuildOrderPriceLv();
        }

        private void BuildOrderPriceLv()
        {
            // Appends the subtotal lines after the items. The coupon button reads undo when a
            // coupon entity id is recorded, which matches the two ways btnUseCoupon_Click acts.
            IEnumerable<OrderMenuItem> orderPrices = OrderBiz.GetOrderSubTotalItem();
            OrderBiz.AddWebOrderLog("Menu Page GetOrderSubTotalItem");
            foreach (OrderMenuItem item in orderPrices)
            {
                lvMenu.AddItem(item, true);
            }
            if (OrdersBean.CpUsed.CpEtyId > 0)
            {
                btnUseCoupon.Text = Epos_Resource.GetResource.GetNamebyKey("UndoRedeemCoupon");
            }
            else
            {
                btnUseCoupon.Text = Epos_Resource.GetResource.GetNamebyKey("RedeemCoupon");
            }
        }

        private void ClearMenu()
        {
            // Adds two header rows with id -1, which OnMenuSelectIndexChanged treats as no
            // selection. The first row names the order type, or Welcome for other types.
            lvMenu.ClearItem();
            string orderTypeStr = "Welcome";
            switch (OrdersBean.OrderType)
            {
                case 1:
                    orderTypeStr = "TakeAway:";
                    break;
                case 2:
                    orderTypeStr = "Delivery:";
                    break;
                case 3:
                    orderTypeStr = "Collection:";
                    break;
                case 4:
                    orderTypeStr = "Quick Food:";
                    break;
                case 5:
                    orderTypeStr = "Eat in:";
                    break;
            }
            lvMenu.AddItem(new[] {"", orderTypeStr, ""}, -1);
            lvMenu.AddItem(new[] {"===", "============", "====="}, -1);
        }

        private void OnMenuSelectIndexChanged(object sender, MenuControlEventArgs e)
        {
            OrderMenuItem item = e.Item;
            // Clears the dish captions on _sf and _pf before deciding what the new selection is.
            if (_sf != null && _sf.Visible)
            {
                _sf.TableOrderDetailId = -1;
                _sf.StrDish = "";
            }
            if (_pf != null)
            {
                if (_pf.Visible)
                {
                    _pf.LbDishName = "";
                }
            }
            // No item, a header row (ID -1) or a Type 4 line turns every edit button off. The
            // previous _selectItem is kept, but these buttons can no longer reach it.
            if (item == null || item.ID == -1 || item.Type == 4)
            {
                btnSplit.Enabled = false;
                btnMerge.Enabled = false;
                btnDiscount.Enabled = btnDiscountNew.Enabled = false;
                btnRename.Enabled = false;
                btnSetNum.Enabled = false;
                btnComment.Enabled = btnCommentNew.Enabled = false;
                btnSub.Enabled = btnAddNew.Enabled = btnSubNew.Enabled = btnSeat.Enabled = btnAdd.Enabled = false;
                btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                return;
            }
            _selectItem = item;
            // Lines of MenuType 4 can only be reduced.
            if (item.MenuType == 4)
            {
                btnSubNew.Enabled = btnSub.Enabled = true;

                btnAdd.Enabled = btnAddNew.Enabled = btnSeat.Enabled = btnCommentNew.Enabled = btnDiscountNew.Enabled = false; //添加方法,添加座位,备注
                btnComment.Enabled = btnSetNum.Enabled = btnRename.Enabled = btnDiscount.Enabled = false; //备注,设置数量,菜名修改
                btnMerge.Enabled = btnSplit.Enabled = btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                return;
            }
            switch (item.Type)
            {
                // Dish lines enable every edit button and pass name and quantity, such as Cola ×
                // 2, to _sf and _pf; the suite edit buttons are left to SetDishButton.
                case 1:
                    if (_sf != null && _sf.Visible)
                    {
                        _sf.TableOrderDetailId = Convert.ToInt32(item.ID);
                        _sf.StrDish = item.Name[1] + " × " + item.Name[0];
                    }
                    if (_pf != null && _pf.Visible)
                    {
                        _pf.LbDishName = item.Name[1] + " × " + item.Name[0];
                    }
                    btnComment.Enabled = btnCommentNew.Enabled = btnDiscount.Enabled = btnAdd.Enabled = btnSub.Enabled = btnAddNew.Enabled = btnSubNew.Enabled = btnDiscountNew.Enabled = btnSetNum.Enabled = btnRename.Enabled = btnSeat.Enabled = btnMerge.Enabled = btnSplit.Enabled = true;
                    SetDishButton();
                    break;
                // Type 2 lines can only be renamed or commented.
                case 2:
                    btnRename.Enabled = btnComment.Enabled = btnCommentNew.Enabled = true;
                    btnSetNum.Enabled = btnDiscount.Enabled = btnDiscountNew.Enabled = false;
                    btnAdd.Enabled = btnAddNew.Enabled = btnSub.Enabled = btnSubNew.Enabled = btnSeat.Enabled = false;
                    btnMerge.Enabled = btnSplit.Enabled = false;
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                    SetDishButton();
                    break;
                // Types 3 and 7 only allow minus, which BtnSubClick turns into deleting the
                // comment.
                case 3:
                case 7:
                    btnComment.Enabled = btnCommentNew.Enabled = btnDiscount.Enabled = btnAdd.Enabled = btnAddNew.Enabled = btnDiscountNew.Enabled = btnSetNum.Enabled = btnRename.Enabled = btnSeat.Enabled = btnMerge.Enabled = btnSplit.Enabled = false;
                    btnSub.Enabled = btnSubNew.Enabled = true;
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                    break;
                // Type 6 is the delivery charge line; plus and minus move it by
                // LocalBean.DcAdjustStep.
                case 6:
                    btnSeat.Enabled = btnAddNew.Enabled = btnSubNew.Enabled = btnAdd.Enabled = btnSub.Enabled = true;
                    btnCommentNew.Enabled = btnDiscountNew.Enabled = btnComment.Enabled = btnSetNum.Enabled = btnRename.Enabled = btnDiscount.Enabled = false;
                    btnMerge.Enabled = btnSplit.Enabled = btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                    break;
            }
        }

        private void SetDishButton()
        {
            if (_selectItem.ID == -1)
                return;
            // Sets captions and the suite edit buttons by the line's Advanced value: 3 and 6 are
            // meals, and 4 and 8 combinations. 5 relabels the comment button Edit, because
            // BtnCommentClick opens _epf for it.
            switch (_selectItem.Advanced)
            {
                case 1:
                case 2:
                    btnComment.Text = btnCommentNew.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = false;
                    break;
                case 3:
                case 6:
                    btnComment.Text = btnCommentNew.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
                    btnEditSuite.Text = btnEditSuiteNew.Text = "Edit Meal";
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = true;
                    break;
                case 4:
                    btnComment.Text = btnCommentNew.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
                    btnEditSuite.Text = btnEditSuiteNew.Text = "Edit Combination";
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = true;
                    break;
                case 8:
                    btnComment.Text = btnCommentNew.Text = Epos_Resource.GetResource.GetNamebyKey("Comment");
                    btnEditSuite.Text = btnEditSuiteNew.Text = "Edit Combination";
                    btnEditSuite.Enabled = btnEditSuiteNew.Enabled = true;
                    break;
                case 5:
                    btnComment.Text = btnCommentNew.Text = "Edit";
                    break;
                case 7:
                    break;
            }
        }

        private void BtnClearClick(object sender, EventArgs e)
        {
            // The options panel closes first. The order is cleared only after an OK confirmation,
            // and then the display is blanked.
            pn_OrderOption.Visible = false;
            Epos_old.Forms.ConfirmForm cf = new Epos_old.Forms.ConfirmForm("ClearOrderDishMessage", 2);
            DialogResult dr = cf.ShowDialog();
            cf.Dispose();
            if (dr != DialogResult.OK)
                return;

            DishBiz.ClearMenuDish(OrdersBean.OrderId);
            _selectItem.ID = -1;
            DisplayControlBiz.DisplayClear();
            InitOrderMenu();
            OrderBiz.AddWebOrderLog("BtnClearClick（Menu page: Clear Order）");
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            // Floating suite and combination forms are closed before any quantity changes.
            if (_sdx != null && _sdx.Visible)
                _sdx.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            if (_sdm != null && _sdm.Visible)
                _sdm.Hide();
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            DelegateBiz.CloseSideDish();
            if (_selectItem.ID == -1)
                return;
            int id = 0;
            int type = 0;
            // Counters change up front: a line that allows a side adds a slot, and an ordered side
            // adds to the ordered count and closes the side-dish view once all slots are filled.
            // ShowMenu recounts both on the next rebuild.
            if (_selectItem.CanAddSide)
                OrdersBean.SubDishNum += 1;
            if (_selectItem.Advanced == 2)
            {
                OrdersBean.OrderSubDishNum += 1;
                if (OrdersBean.SubDishNum <= OrdersBean.OrderSubDishNum)
                {
                    if (_pf != null && _pf.Visible)
                        CloseSideDish();
                    else
                        tlp_TopDishClass.Visible = false;
                }
            }
            // The delivery charge line rises by one adjustment step and becomes the default
            // charge.
            if (_selectItem.Type == 6)
            {
                OrdersBean.DeliveryCharge += LocalBean.DcAdjustStep;
                OrdersBean.DefaultCharge = OrdersBean.DeliveryCharge;
            }
            else if (_selectItem.Type == 1)
            {
                // Table orders always raise the existing line's quantity and reselect it with menu
                // type 2.
                if (_isTable)
                {
                    DishBiz.UpdateDishQuantity(_selectItem.ID, 1);
                    id = _selectItem.ID;
                    type = 2;
                }
                else
                {
                    // For menu types 1 and 3, lines flagged CanAdd grow in place; other lines are
                    // copied with CopyDish, and the new line is selected.
                    if (_selectItem.MenuType == 1 || _selectItem.MenuType == 3)
                    {
                        if (_selectItem.CanAdd)
                        {
                            DishBiz.UpdateDishQuantity(_selectItem.ID, 1);
                            id = _selectItem.ID;
                            type = _selectItem.MenuType;
                        }
                        else
                        {
                            id = DishBiz.CopyDish(_selectItem.ID, true);
                            type = 2;
                        }
                    }
                    else
                    {
                        DishBiz.UpdateDishQuantity(_selectItem.ID, 1);
                        id = _selectItem.ID;
                        type = _selectItem.MenuType;
                    }
                }
                // After adding, a line with a free side slot opens the side-dish window when _pf
                // is visible, or the strip otherwise.
                if (_selectItem.CanAddSide && OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                {
                    if (_pf != null && _pf.Visible)
                        OpenSideDish();
                    else
                        tlp_TopDishClass.Visible = true;
                }
            }
            else
                return;
            // Other line types return above without a rebuild.
            InitOrderMenu(id, type);
            OrderBiz.AddWebOrderLog("BtnAddClick（Menu page加号）");
        }

        private void BtnSubClick(object sender, EventArgs e)
        {
            if (_sdx != null && _sdx.Visible)
                _sdx.Hide();
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            DelegateBiz.CloseSideDish();
            if (_selectItem.ID == -1)
                return;
            int id = 0;
            int type = 0;
            // Mirrors BtnAddClick: slots and ordered sides drop by one before the line changes.
            if (_selectItem.CanAddSide)
                OrdersBean.SubDishNum -= 1;
            if (_selectItem.Advanced == 2)
                OrdersBean.OrderSubDishNum -= 1;
            switch (_selectItem.Type)
            {
                case 7:
                    CommentBiz.DeleteDishComment(_selectItem.ID);
                    break;
                case 6:
                    // The charge drops by one step but never below zero: 1.50 with a step of 1.00
                    // becomes 0.50, and 0.50 becomes 0.
                    if (OrdersBean.DeliveryCharge > LocalBean.DcAdjustStep)
                        OrdersBean.DeliveryCharge -= LocalBean.DcAdjustStep;
                    else
                        OrdersBean.DeliveryCharge = 0;
                    OrdersBean.DefaultCharge = OrdersBean.DeliveryCharge;
                    break;
                case 3:
                    // The comment's order line is looked up before the delete, so its price can be
                    // written to the display afterwards.
                    int orderDetailId = CommentBiz.GetOrderDetailForCommentId(_selectItem.ID);
                    CommentBiz.DeleteComment(_selectItem.ID, _selectItem.SuiteId);
                    DisplayControlBiz.DisplayWrite(1, OrderBiz.GetOrderDetailPrice(orderDetailId, _selectItem.SuiteId));
                    break;
                case 1:
                    int dishQty = Convert.ToInt32(_selectItem.Name[0]);
                    if (_selectItem.MenuType == 4)
                    {
                        DishBiz.UpdateDishQuantity(_selectItem.ID, 1);
                        id = _selectItem.ID;
                        type = 1;
                    }
                    else
                    {
                        // A quantity above 1 drops by one, and menu type 1 is reselected as type
                        // 4. A quantity of 1 deletes the line, removes its seat entry when
                        // DeleteDish reports success, then clears the selection and the display.
                        if (dishQty > 1)
                        {
                            DishBiz.UpdateDishQuantity(_selectItem.ID, -1);
                            id = _selectItem.ID;
                            type = _selectItem.MenuType == 1 ? 4 : _selectItem.MenuType;
                        }
                        else
                        {
                            if (DishBiz.DeleteDish(_selectItem.ID))
                                TableBiz.DeleteSeatDish(Convert.ToInt32(_selectItem.ID));
                            DisplayControlBiz.DisplayClear();
                            _selectItem.ID = -1;
                            OrdersBean.OrderDetailId = 0;
                        }
                    }
                    break;
                // Any other line type does nothing and skips the rebuild.
                default:
                    return;
            }

            if (_selectItem.CanAddSide)
            {
                // Fewer slots than ordered sides opens OrderSideDishForm modally, with _pf hidden
                // while it runs. More slots opens the side-dish view, and equal counts close it.
                if (OrdersBean.SubDishNum < OrdersBean.OrderSubDishNum)
                {
                    Epos_old.Forms.OrderSideDishForm sidedish = new Epos_old.Forms.OrderSideDishForm();
                    if (_pf != null && _pf.Visible)
                    {
                        _pf.Hide();
                        sidedish.ShowDialog();
                        _pf.Show();
                    }
                    else
                    {
                        sidedish.ShowDialog();
                    }
                }
                else if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                {
                    if (_pf != null && _pf.Visible)
                        OpenSideDish();
                    else
                        tlp_TopDishClass.Visible = true;
                }
                else
                {
                    if (_pf != null && _pf.Visible)
                        CloseSideDish();
                    else
                        tlp_TopDishClass.Visible = false;
                }
            }
            // Removing an ordered side can free a slot again, which reopens the side-dish view.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum && _selectItem.Advanced == 2)
            {
                if (_pf != null && _pf.Visible)
                    OpenSideDish();
                else
                    tlp_TopDishClass.Visible = true;
            }
            InitOrderMenu(id, type);
            OrderBiz.AddWebOrderLog("BtnSubClick（Menu page减号）");
        }

        private void BtnSetNumClick(object sender, EventArgs e)
        {
            // Quantities can only be set on dish lines. PriceForm gets the current quantity and
            // name, and the number typed comes back through TempInputBean.
            if (_selectItem.ID == -1 || _selectItem.Type != 1)
                return;
            HideForm();
            using (Epos_old.Forms.PriceForm pc = new Epos_old.Forms.PriceForm(Convert.ToInt32(_selectItem.Name[0]), _selectItem.Name[1]))
            {
                if (pc.ShowDialog() == DialogResult.OK)
                {
                    int inputNum = Convert.ToInt32(TempInputBean.TempInputNum);
                    // A positive number replaces the quantity, with the last argument true for
                    // menu types 1 and 3 and false for 2. Zero deletes the line, and a negative
                    // number changes nothing; the shared input is reset to 0 in every case.
                    if (inputNum > 0)
                    {
                        if (_selectItem.MenuType == 2)
                            DishBiz.SetDishQuantity(_selectItem.ID, inputNum, false);
                        else if (_selectItem.MenuType == 3 || _selectItem.MenuType == 1)
                            DishBiz.SetDishQuantity(_selectItem.ID, inputNum, true);
                    }
                    else if (inputNum == 0)
                    {
                        DishBiz.DeleteDish(_selectItem.ID);
                        OrdersBean.OrderDetailId = 0;
                        _selectItem.ID = -1;
                    }
                    TempInputBean.TempInputNum = 0;
                    InitOrderMenu();
                }
            }
            OrderBiz.AddWebOrderLog("BtnSetNumClick（Menu page: Set Qty）");
        }

        private void BtnCommentClick(object sender, EventArgs e)
        {
            if (_selectItem.ID == -1 || (_selectItem.Type != 1 && _selectItem.Type != 2))
                return;
            HideForm();
            // Advanced 5 lines open _epf for that line, passing whether it belongs to a suite,
            // then write its price to the display.
            if (_selectItem.Advanced == 5)
            {
                _epf.InitPizza(_selectItem.ID, 0, _selectItem.SuiteId != 0, false);
                _epf.ShowDialog();
                DisplayControlBiz.DisplayWrite(1, OrderBiz.GetOrderDetailPrice(_selectItem.ID, _selectItem.SuiteId));
            }
            else
            {
                // Type 2 lines count as quantity 1. Otherwise Name[0] is the quantity and Name[2]
                // the discount, which stays 0 when it does not parse.
                int qty = _selectItem.Type == 2 ? 1 : Convert.ToInt32(_selectItem.Name[0]);
                decimal discount = 0;
                decimal.TryParse(_selectItem.Name[2], out discount);
                _cf.InitDish(_selectItem.ID, qty, _selectItem.SuiteId, discount);
                if (_cf.ShowDialog() == DialogResult.OK)
                {
                    InitOrderMenu();
                }
            }
            ShowForm();
            OrderBiz.AddWebOrderLog("BtnCommentClick（Menu page: Comment）");
        }

        private void BtnDiscountClick(object sender, EventArgs e)
        {
            // Only dish lines whose Name[2] is not zero open SetCountForm, which gets the line id
            // and quantity.
            if (_selectItem.ID == -1 || _selectItem.Type != 1)
                return;
            if (Convert.ToDecimal(_selectItem.Name[2]).Equals(0))
                return;

            HideForm();
            using (Epos_old.Forms.SetCountForm sc = new Epos_old.Forms.SetCountForm(_selectItem.ID, Convert.ToInt32(_selectItem.Name[0]), 1))
            {
                if (sc.ShowDialog() == DialogResult.OK)
                    InitOrderMenu();
            }
            ShowForm();
            OrderBiz.AddWebOrderLog("BtnDiscountClick（Menu page: Discount）");
        }

        private void BtnTempDishClick(object sender, EventArgs e)
        {
            // The temporary dish dialog runs with the floating forms hidden; the list is not
            // rebuilt here.
            HideForm();
            using (Epos_old.Forms.TempDishForm td = new Epos_old.Forms.TempDishForm())
            {
                td.ShowDialog();
            }
            ShowForm();
        }

        private void BtnRenameClick(object sender, EventArgs e)
        {
            // Renaming applies to dish and Type 2 lines; on OK the line is flagged as edited and
            // the list rebuilt.
            if (_selectItem.ID == -1)
                return;
            if (_selectItem.Type != 1 && _selectItem.Type != 2)
                return;
            using (Epos_old.Forms.OrderCommentForm oc = new Epos_old.Forms.OrderCommentForm(Convert.ToInt32(_selectItem.ID)))
            {
                HideForm();
                if (oc.ShowDialog() == DialogResult.OK)
                {
                    DishBiz.SetDishEdited(_selectItem.ID);
                    InitOrderMenu();
                }
            }
            ShowForm();
        }

        private void BtnEditSuiteClick(object sender, EventArgs e)
        {
            if (_selectItem.ID == -1)
                return;
            // Only dish lines with Advanced 3, 4, 6 or 8 can be edited here.
            if ((_selectItem.Type != 1) || (_selectItem.Advanced != 3 && _selectItem.Advanced != 4 && _selectItem.Advanced != 6 && _selectItem.Advanced != 8))
                return;
            HideForm();
            switch (_selectItem.Advanced)
            {
                case 4:
                    int suiteArea = 0;
                    // Loads the bundle for the existing line; table 2 holds the choices already
                    // made.
                    using (DataSet ds = DishBiz.GetSuiteBundle(_selectItem.DishID, _selectItem.ID))
                    {
                        DataTable dtDish = ds.Tables[1];
                        dtDish.TableName = dtDish.Rows[0]["SuiteDishID"].ToString();
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < dtDish.Rows.Count; j++)
                            {
                                if (ds.Tables[0].Rows[i]["Suiteindex"].Equals(dtDish.Rows[j]["SuiteArea"]))
                                    dtDish.Rows[j]["Index"] = i + 1;
                            }
                            suiteArea += (Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/4)%1 > 0 ? (Convert.ToInt32(ds.Tables[0].Rows[i]["IndexCount"])/4 + 1) : Convert.ToInt32(Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/4);
                        }
                        // For each saved choice, marks the first dish row with the same DishID and
                        // Index as Selected, so the form opens with the previous picks.
                        for (int l = 0; l < ds.Tables[2].Rows.Count; l++)
                        {
                            for (int j = 0; j < dtDish.Rows.Count; j++)
                            {
                                if (dtDish.Rows[j]["DishID"].Equals(ds.Tables[2].Rows[l]["DishID"]) && dtDish.Rows[j]["Index"].Equals(ds.Tables[2].Rows[l]["BundleIndex"]))
                                {
                                    dtDish.Rows[j]["Selected"] = 1;
                                    break;
                                }
                            }
                        }
                        // The same four-row rule as in DishClick chooses between _sdy and _sdx.
                        if (suiteArea <= 4)
                        {
                            _sdy.InitSuiteDish(dtDish, _selectItem.ID, ds.Tables[0].Rows.Count);
                            _sdy.TopMost = true;
                            _sdy.Show();
                        }
                        else
                        {
                            _sdx.InitSuiteDish(dtDish, ds.Tables[0].Rows.Count, _selectItem.ID);
                            _sdx.TopMost = true;
                            ShowForm();
                            _sdx.Show();
                        }
                    }
                    break;
                case 3:
                case 6:
                    // Meals reopen modally with the line id, so the existing line is edited rather
                    // than a new one added.
                    _mealf.InitDish(_selectItem.DishID, _selectItem.ID, _selectItem.Advanced == 3);
                    _mealf.ShowDialog();
                    ShowForm();
                    break;
                case 8:
                    OpenCombinationForm(_selectItem.DishID, _selectItem.ID);
                    break;
            }
            OrderBiz.AddWebOrderLog("BtnEditSuiteClick（Menu page: Edit Dish）");
        }

        private void OpenCombinationForm(int dishId, int orderDetailId)
        {
            // Combination areas are laid out five buttons per row: IndexCount 7 needs 2 rows, 10
            // needs 2, and 11 needs 3.
            int suiteArea = 0;
            DataSet ds = CombinationBiz.GetCombinationDishDetail(dishId, 0);
            if (ds == null || ds.Tables.Count != 2 || ds.Tables[0].Rows.Count == 0 || ds.Tables[1].Rows.Count == 0)
                return;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                const int columns = 5;
                suiteArea += (Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/Convert.ToDouble(columns))%1 > 0 ? (Convert.ToInt32(ds.Tables[0].Rows[i]["IndexCount"])/columns + 1) : Convert.ToInt32(Convert.ToDouble(ds.Tables[0].Rows[i]["IndexCount"])/Convert.ToDouble(columns));
            }
            // Up to four rows use the Small layout at 0,260 sized 625 by 460, over the dish grid.
            // More use the Large layout from the top, 625 by 719, down to the bottom button row.
            // _pf is hidden in both cases.
            if (suiteArea <= 4)
            {
                _cdx.InitCombinationDish("Small", ds.Tables[0], ds.Tables[1], dishId, orderDetailId);
                _cdx.TopMost = true;
                _cdx.Visible = true;
                _cdx.Location = new Point(0, 260);
                _cdx.Size = new Size(625, 460);
                _cdx.Show();
            }
            else
            {
                _cdx.InitCombinationDish("Large", ds.Tables[0], ds.Tables[1], dishId, orderDetailId);
                _cdx.TopMost = true;
                _cdx.Visible = true;
                _cdx.Location = new Point(0, 0);
                _cdx.Size = new Size(625, 719);
                _cdx.Show();
            }
            if (_pf != null)
            {
                if (_pf.Visible)
                    _pf.Hide();
            }
        }

        private void CloseCombinationForm()
        {
            // Hides the combination form, shows _pf whenever it exists, and closes the side-dish
            // window.
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            if (_pf != null)
                _pf.Show();
            CloseSideDish();
        }

        private void OpenSideDishX(DataTable dt, int dishNum, int orderDetailId = 0)
        {
            // _sdx and _sdm take the dish count before the order detail id; _sdy takes them the
            // other way round.
            _sdx.InitSuiteDish(dt, dishNum, orderDetailId);
            _sdx.TopMost = true;
            if (_pf != null && _pf.Visible)
                _pf.Hide();
            _sdx.Show();
        }

        private void CloseSideDishX()
        {
            if (_sdx != null && _sdx.Visible)
                _sdx.Hide();
            if (_pf != null)
                _pf.Show();
            CloseSideDish();
        }

        private void OpenSideDishM(DataTable dt, int dishNum, int orderDetailId = 0)
        {
            _sdm.InitSuiteDish(dt, dishNum, orderDetailId);
            _sdm.TopMost = true;
            if (_pf != null && _pf.Visible)
                _pf.Hide();
            _sdm.Show();
        }

        private void CloseSideDishM()
        {
            if (_sdm != null && _sdm.Visible)
                _sdm.Hide();
            if (_pf != null)
                _pf.Show();
            CloseSideDish();
        }

        private void OpenSideDishY(DataTable dt, int orderDetailId, int dishNum)
        {
            // Refreshes the strip, opens _sdy on top with _pf hidden, then closes the side-dish
            // window.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
                tlp_TopDishClass.Visible = true;
            else
                tlp_TopDishClass.Visible = false;
            _sdy.InitSuiteDish(dt, orderDetailId, dishNum);
            _sdy.TopMost = true;
            if (_pf != null && _pf.Visible)
                _pf.Hide();
            _sdy.Show();
            CloseSideDish();
        }

        private void ClosSideDishY()
        {
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            if (_pf != null)
                _pf.Show();
        }

        /// <summary>
        /// 用于修改客户信息
        /// </summary>
        private void InitCustomer()
        {
            // A known customer shows name, phone and address, plus the distance to two decimals
            // when it is positive, such as 3.20mile. Blocked customers get a red warning line on
            // top, and the postcode goes to PayBean.
            if (OrdersBean.CustomerId != 0)
            {
                gbCustomerName.Visible = false;
                PayBean.Pcode = OrderBiz.GetCustomerPcodeById(OrdersBean.CustomerId);
                lbCustomer.Visible = true;
                lbCustomerExtra.Visible = true;

                lbCustomer.Text = string.Format("{0}\n{1}\n{2}", OrdersBean.CustomerName, OrdersBean.CustomerPhone, OrdersBean.CustomerAddress);
                if (OrdersBean.CustomerDistance > 0)
                {
                    lbCustomer.Text = string.Format("{0}\n{1:F2}mile", lbCustomer.Text, OrdersBean.CustomerDistance);
                }
                if (OrdersBean.CustomerIsBlocked)
                {
                    lbCustomer.Text = string.Format("Blocked Customer!\n{0}", lbCustomer.Text);
                    lbCustomer.ForeColor = Color.Red;
                }

                lbCustomerExtra.Text = string.Format("{0}\n{1}", OrdersBean.LastOrderTime, OrdersBean.LastComplain);
            }
            else
            {
                // Without a customer, the name is cleared and a typed-name box is offered for
                // order types 1 and 5; SendKitchen copies that text into CustomerName.
                OrdersBean.CustomerName = "";
                lbCustomer.Visible = false;
                lbCustomerExtra.Visible = false;
                if (OrdersBean.OrderType == 1 || OrdersBean.OrderType == 5)
                    gbCustomerName.Visible = true;
                else
                    gbCustomerName.Visible = false;
            }
            // Order types 1 to 5 show the picture resource named O followed by the type, such as
            // O3.
            if (OrdersBean.OrderType > 0 && OrdersBean.OrderType < 6)
            {
                pictureBox1.Image = (Image) Epos_Resource.GetResource.GetPic("O" + OrdersBean.OrderType);
            }
        }

        /// <summary>
        /// 打开投诉窗体
        /// </summary>
        private void CustomerExtraClick(object sender, EventArgs e)
        {
            // Works only for a known customer. IsConvert is reset after the complaint dialog
            // whatever it returns.
            if (OrdersBean.CustomerId == 0)
                return;
            HideForm();
            using (Epos_old.Forms.CustomerComplain cc = new Epos_old.Forms.CustomerComplain(OrdersBean.CustomerName, OrdersBean.CustomerId, false))
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {
                    InitCustomer();
                }
            }
            OrdersBean.IsConvert = false;
            ShowForm();
        }

        /// <summary>
        /// 打开修改客户信息窗体
        /// </summary>
        private void CustomerClick(object sender, EventArgs e)
        {
            // The order detail is reloaded after the dialog even when it is cancelled.
            if (OrdersBean.CustomerId == 0)
                return;
            HideForm();
            using (Epos_old.Forms.ModifyCustomerForm mcf = new Epos_old.Forms.ModifyCustomerForm(OrdersBean.CustomerId, OrdersBean.CustomerName, OrdersBean.CustomerPhone, OrdersBean.CustomerAddress, true, false))
            {
                if (mcf.ShowDialog() == DialogResult.OK)
                {
                    InitCustomer();
                    InitOrderMenu();
                }
            }
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            OrdersBean.IsConvert = false;
            ShowForm();
        }

        /// <summary>
        /// 订单选择选项显示或不显示
        /// </summary>
        private void BtnOrderOptionClick(object sender, EventArgs e)
        {
            if (_sdx != null && _sdx.Visible)
                _sdx.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            if (_cdx != null && _cdx.Visible)
                _cdx.Hide();
            if (_sdm != null && _sdm.Visible)
                _sdm.Hide();
            if (_sdy != null && _sdy.Visible)
                _sdy.Hide();
            DelegateBiz.CloseSideDish();
            // The options panel only toggles when an order exists. Focusing it lets its Leave
            // event close it once focus moves elsewhere.
            if (OrdersBean.OrderId == 0)
                return;
            pn_OrderOption.Visible = !pn_OrderOption.Visible;
            if (pn_OrderOption.Visible)
            {
                pn_OrderOption.Focus();
            }
            OrderBiz.AddWebOrderLog("BtnOrderOptionClick（Menu page: OrderOption）");
        }

        /// <summary>
        /// 钱柜
        /// </summary>
        private void BtnCashDrawerClick(object sender, EventArgs e)
        {
            // Without access right 4, staff can authorise through AccessForm; the drawer opens
            // only once access is granted.
            bool accessFlag = AccessBiz.CheckAccess(4);
            if (!accessFlag)
            {
                HideForm();
                Epos_old.Forms.AccessForm ac = new Epos_old.Forms.AccessForm(4);
                if (ac.ShowDialog() == DialogResult.OK)
                    accessFlag = true;
                ShowForm();
                ac.Dispose();
            }
            if (accessFlag)
                DrawerBiz.Drawer();
            OrderBiz.AddWebOrderLog("BtnCashDrawerClick（Menu page: CashDrawer）");
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            OrderBiz.AddWebOrderLog("BtnCancelClick（Menu page: Cancel Order）");
            pn_OrderOption.Visible = false;
            if (OrdersBean.OrderId == 0)
                return;
            Epos_old.Forms.ConfirmForm cf;
            // A web order that already has a RealOrderId cannot be cancelled here; only a message
            // is shown.
            if (OrdersBean.RealOrderId != 0 && OrdersBean.IsWebOrder)
            {
                cf = new Epos_old.Forms.ConfirmForm("CancelRealWebOrderMessage", 1);
                cf.ShowDialog();
                cf.Dispose();
                return;
            }
            else
            {
                HideForm();
                if (OrdersBean.IsWebOrder)
                {
                    MessageBean.GetMessage();
                    _mf.OrderId = OrdersBean.OrderId;
                    if (_mf.ShowDialog() == DialogResult.OK)
                    {
                        _selectItem.ID = -1;
                        if (OrdersBean.WebOrderId != 0)
                            OrderBiz.DeleteTrace(OrdersBean.WebOrderId, OrdersBean.IsWebOrder);
                        OrderBiz.CancelWebOrder(OrdersBean.OrderId);
                        SendMessageBiz.Send(new SendMessageBiz.StMessage {Email = MessageBean.Email, EmailText = _mf._messageText, MessagText = OrdersBean.CouponDiscount.ToString(), OrderId = OrdersBean.OrderId, Phone = MessageBean.Phone, PlanId = 2, StaffId = StaffBean.StaffId});
                        FinishOrder();
                        OrdersBean.IsWebOrder = false;
                    }
                }
                else
                {
                    // Non-web orders get a confirmation whose wording depends on whether a
                    // RealOrderId exists; OK cancels and ends the screen.
                    string message = OrdersBean.RealOrderId != 0 ? "CancelRealOrderMessage" : "CancelOrderMessage";
                    cf = new Epos_old.Forms.ConfirmForm(message, 2);
                    if (cf.ShowDialog() == DialogResult.OK)
                    {
                        _selectItem.ID = -1;
                        OrderBiz.CancelOrder();
                        FinishOrder();
                    }
                    cf.Dispose();
                }
            }
            ShowForm();
        }

        private void BtnOrderCommentClick(object sender, EventArgs e)
        {
            pn_OrderOption.Visible = false;
            HideForm();
            using (Epos_old.Forms.OrderCommentForm oc = new Epos_old.Forms.OrderCommentForm())
            {
                oc.ShowDialog();
            }
            ShowForm();
        }

        /// <summary>
        /// 转换order type
        /// </summary>
        private void BtnConvertClick(object sender, EventArgs e)
        {
            pn_OrderOption.Visible = false;
            // Both entry points need a positive order type and set IsConvert before opening the
            // type dialog.
            if (OrdersBean.OrderType <= 0)
                return;
            HideForm();
            OrdersBean.IsConvert = true;
            ChangeOrderType();
            OrderBiz.AddWebOrderLog("BtnConvertClick（Menu page: Convert Order Type）");
        }

        private void PictureBox1Click(object sender, EventArgs e)
        {
            pn_OrderOption.Visible = false;
            if (OrdersBean.OrderType <= 0)
                return;
            HideForm();
            OrdersBean.IsConvert = true;
            ChangeOrderType();
            OrderBiz.AddWebOrderLog("PictureBox1Click（Menu page: Convert Order Type）");
        }

        private void PnOrderOptionLeave(object sender, EventArgs e)
        {
            // Leaving towards btnOrderOption keeps the panel open, so that button's click, not
            // this handler, toggles it.
            if (!btnOrderOption.Focused)
                pn_OrderOption.Visible = false;
        }

        /// <summary>
        ///重置订单
        /// </summary>
        private void FinishOrder()
        {
            // Clears the current order's ids, customer, side counters, fees and price rate in
            // OrdersBean. Setting DialogResult ends the form when it runs as a dialog, which
            // NewOrder relies on to leave at once when no order was given.
            OrdersBean.NewOrderId = OrdersBean.OrderId = OrdersBean.OrderType = OrdersBean.CustomerId = OrdersBean.OrderId = 0;
            OrdersBean.CustomerName = "";
            OrdersBean.SubDishNum = 0;
            OrdersBean.OrderSubDishNum = 0;
            OrdersBean.PaymentFee = OrdersBean.ServiceFee = OrdersBean.OrderDepositPrice = 0;
            OrdersBean.orderSource = 0;
            OrdersBean.upPriceRate = 0;
            OrderBiz.ClearCustomerInfo();
            tbCustomerName.Text = "";
            DialogResult = DialogResult.OK;
        }

        private void ChangeOrderType()
        {
            // Applies whatever OrdersBean.OrderType holds once the dialog closes, then reloads the
            // order and refreshes the list and customer panel.
            Epos_old.Forms.OrderTypeForm otf = new Epos_old.Forms.OrderTypeForm();
            HideForm();
            otf.ShowDialog();
            OrderBiz.SetOrderType(OrdersBean.OrderType);
            OrderBiz.GetOrderDetail(OrdersBean.OrderId);
            InitOrderMenu();
            InitCustomer();
            otf.Dispose();
        }

        private void BtnFinishOrderClick(object sender, EventArgs e)
        {
            // Suspending stores the order through OrderBiz.FinishOrder after confirmation, then
            // resets the screen.
            pn_OrderOption.Visible = false;
            Epos_old.Forms.ConfirmForm cf = new Epos_old.Forms.ConfirmForm("SuspendOrderMessage", 2);
            if (cf.ShowDialog() != DialogResult.OK)
                return;
            _selectItem.ID = -1;
            OrderBiz.FinishOrder(OrdersBean.OrderId);
            OrdersBean.OrderId = 0;
            cf.Dispose();
            FinishOrder();
            OrderBiz.AddWebOrderLog("BtnFinishOrderClick（Menu page: FinishOrder）");
        }

        private void NewOrder()
        {
            // The order of steps matters. MenuId comes from the order type, InitMenu fills the
            // _dtDishMenu that FindMenuId scans, and FindMenuId cascades through FillButton into
            // InitDishClass before the order list is built.
            if (OrdersBean.OrderId != 0)
            {
                OrderBiz.GetOrderDetail(OrdersBean.OrderId);
                OrderBiz.GetPointDetailByOrderId(OrdersBean.OrderId, false);
                OrdersBean.MenuId = OrderBiz.GetDefaultMenuId(OrdersBean.OrderType);
                OrdersBean.NewOrderId = 0;
                lvMenu.InitShow();
                InitCustomer();
                InitMenu();
                FindMenuId();
                InitOrderMenu();
                return;
            }
            FinishOrder();
        }

        private void BtnCashClick(object sender, EventArgs e)
        {
            SendKitchen(true);
        }

        /// <summary>
        /// Payment needs an order with at least one quantity. The floating forms are hidden, and
        /// panel3 stays disabled until ShowForm.
        /// </summary>
        private void SendKitchen(bool isSend)
        {
            if (OrdersBean.OrderId == 0)
                return;
            HideForm();
            if (!_hasDish)
            {
                Epos_old.Forms.ConfirmForm cf = new Epos_old.Forms.ConfirmForm("NoDishErrorMessage", 1);
                cf.ShowDialog();
                ShowForm();
                cf.Dispose();
                return;
            }
            // A typed name replaces CustomerName only for order types 1 and 5.
            if (OrdersBean.OrderType == 1 || OrdersBean.OrderType == 5)
            {
                if (tbCustomerName.Text.Length > 0)
                    OrdersBean.CustomerName = tbCustomerName.Text;
            }
            panel3.Enabled = false;
            // Table mode pays directly through PayOrder. Otherwise CashForm runs: OK ends the
            // screen, and cancel restores the forms and the list.
            if (_isTable)
            {
                if (_sf != null)
                    _sf.Hide();
                PayOrder(isSend);
            }
            else
            {
                Epos_old.Forms.CashForm cf = new Epos_old.Forms.CashForm();
                _getCpWatch.Stop();
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    FinishOrder();
                }
                else
                {
                    ShowForm();
                    InitOrderMenu();
                }
                cf.Dispose();
            }
        }

        private void InitPayBean()
        {
            // Copies the order totals into PayBean, with the cost rounded to two places and
            // payment, change and delivery charge set to zero. Credit is also zeroed for known
            // customers.
            PayBean.OrderId = OrdersBean.OrderId;
            PayBean.Discount = 0;
            PayBean.OrderCost = decimal.Round(OrdersBean.OrderCost, 2);
            PayBean.OrderVat = OrdersBean.OrderVat;
            PayBean.OrderDepositPrice = OrdersBean.OrderDepositPrice;
            PayBean.PayCost = decimal.Round(0, 2);
            PayBean.PayChange = 0;
            PayBean.DeliveryCharge = 0;
            if (OrdersBean.CustomerId == 0)
                return;
            PayBean.Credit = 0;
        }

        private void PayOrder(bool isSendKitchen)
        {
            InitPayBean();
            // Creates the payment table with PayType, Amount and ReferenceNum columns on first
            // use.
            if (OrdersBean.DtPayType == null)
                OrdersBean.DtPayType = new DataTable();
            if (!OrdersBean.DtPayType.Columns.Contains("PayType"))
            {
                OrdersBean.DtPayType.Columns.Add("PayType", Type.GetType("System.Int32"));
                OrdersBean.DtPayType.Columns.Add("Amount", Type.GetType("System.Decimal"));
                OrdersBean.DtPayType.Columns.Add("ReferenceNum", Type.GetType("System.String"));
            }
            // A table order holding more cash than its cost, with no dish discount, records the
            // difference as change: 50.00 against 42.50 gives 7.50. A zero-amount PayType 1 row is
            // added at the top.
            if (_isTable && Convert.ToDecimal(OrdersBean.ExistCash) > Convert.ToDecimal(OrdersBean.OrderCost) && OrdersBean.OrderDishDisCount == 0)
            {
                PayBean.PayChange = Convert.ToDecimal(OrdersBean.ExistCash) - Convert.ToDecimal(OrdersBean.OrderCost);
                DataRow dr = OrdersBean.DtPayType.NewRow();
                dr["PayType"] = 1;
                dr["Amount"] = 0;
                dr["ReferenceNum"] = 0;
                OrdersBean.DtPayType.Rows.InsertAt(dr, 0);
            }
            // PayOrders returns the real order id; 0 aborts and restores the screen without
            // writing the payment rows.
            PayBean.RealOrderId = OrderBiz.PayOrders();
            if (PayBean.RealOrderId == 0)
            {
                ShowForm();
                return;
            }
            // The payment rows are written and then cleared, so the static table starts empty for
            // the next order.
            OrderBiz.PayOrders(PayBean.RealOrderId, OrdersBean.DtPayType, PayBean.PayChange, OrdersBean.CountReason);
            OrdersBean.DtPayType.Rows.Clear();
            OrdersBean.TraceNum = OrdersDao.GetOrderTraceNum(PayBean.RealOrderId);
            // Sending notifies every kitchen POS address with the real order id followed by a bar,
            // such as 1234|, and then prints the order.
            if (isSendKitchen)
            {
                KitchenDao.InsertOrderToKitchen(PayBean.RealOrderId);
                DataTable dt = KitchenDao.GetKitchenPosIp();
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        SendMessageBiz.SendOrder(dt.Rows[i]["IPInfor"].ToString(), string.Format("{0}|", PayBean.RealOrderId));
                    }
                }
                string flag = "";
                using (PrintOrder prt = new PrintOrder(PayBean.RealOrderId, 0, flag, true))
                {
                    prt.Print();
                }
            }
            PayBean.ClearPayBean();
            FinishOrder();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Records for each floating form whether it was visible and hides it, so ShowForm restores
        /// exactly that set. Calls must pair: a second HideForm before ShowForm finds everything
        /// hidden and records false for all.
        /// </summary>
        private void HideForm()
        {
            if (_pf != null)
            {
                if (_pf.Visible)
                {
                    _pf.Hide();
                    _isPf = true;
                }
                else
                {
                    _isPf = false;
                }
            }
            if (_sf != null)
            {
                if (_sf.Visible)
                {
                    _sf.Hide();
                    _isSf = true;
                }
                else
                {
                    _isSf = false;
                }
            }
            if (_sdx != null)
            {
                if (_sdx.Visible)
                {
                    _sdx.Hide();
                    _isSdx = true;
                }
                else
                {
                    _isSdx = false;
                }
            }
            if (_sdm != null)
            {
                if (_sdm.Visible)
                {
                    _sdm.Hide();
                    _isSdm = true;
                }
                else
                {
                    _isSdm = false;
                }
            }
            if (_sdy != null)
            {
                if (_sdy.Visible)
                {
                    _sdy.Hide();
                    _isSdy = true;
                }
                else
                {
                    _isSdy = false;
                }
            }
            if (_cdx != null)
            {
                if (_cdx.Visible)
                {
                    _cdx.Hide();
                    _isCdx = true;
                }
                else
                {
                    _isCdx = false;
                }
            }
            _isSdd = DelegateBiz.CloseSideDish();
            pn_OrderOption.Visible = false;
        }

        private void ShowForm()
        {
            // Re-enables panel3, which SendKitchen disables, then reopens only what HideForm
            // recorded.
            panel3.Enabled = true;
            if (_isPf)
                _pf.Show();
            if (_isSf)
                _sf.Show();
            if (_isSdx)
                _sdx.Show();
            if (_isSdm)
                _sdm.Show();
            if (_isSdy)
                _sdy.Show();
            if (_isCdx)
                _cdx.Show();
            if (_isSdd == 1)
                DelegateBiz.OpenSideDish();
        }

        private string _tick = " ";

        private void Timer1Tick(object sender, EventArgs e)
        {
            // Each one-second tick alternates colon and space, so the clock blinks, for example
            // 14:07 then 14 07.
            _tick = _istick ? ":" : " ";
            _istick = !_istick;
            lbTime.Text = string.Format("{0}\n{1:D2}{2}{3:D2}", DateTime.Now.ToShortDateString(), DateTime.Now.Hour, _tick, DateTime.Now.Minute);
            string paras; //实时刷新输入框
            // Name search is live: any change in the box text runs SearchDish without the Enter
            // flag.
            if (_searchType == 1)
            {
                paras = tbDishName.Text;
                if (_inputText != paras)
                {
                    _inputText = paras;
                    SearchDish(false);
                }
            }
        }

        private void BtnSeatClick(object sender, EventArgs e)
        {
            // The TableOrderSplit dialog in _tsf is modal; a visible _pf is hidden around it and
            // shown again afterwards.
            if (_pf != null && _pf.Visible)
            {
                _pf.Hide();
                _tsf.ShowDialog();
                _pf.Show();
            }
            else
            {
                _tsf.ShowDialog();
            }
        }

        private void OrderMainFormShown(object sender, EventArgs e)
        {
            // Focuses _pf when it is open, otherwise the dish name box.
            if (_pf != null && _pf.Visible)
                _pf.Focus();
            else
                tbDishName.Focus();
        }

        private void BtnNoKitchenClick(object sender, EventArgs e)
        {
            SendKitchen(false);
        }

        private void BtnSearchTypeClick(object sender, EventArgs e)
        {
            // Mode 1 (name) shows green with the caption Barcode, and mode 0 shows red with the
            // caption Name. The box is cleared on every switch.
            if (_searchType == 0)
            {
                _searchType = 1;
                btnSearchType.BackColor = Color.Green;
                btnSearchType.Text = "Barcode";
                groupBox2.Text = "Dish Name";
                tbDishName.Text = "";
            }
            else
            {
                _searchType = 0;
                btnSearchType.BackColor = Color.Red;
                btnSearchType.Text = "Name";
                groupBox2.Text = "Dish Barcode";
                tbDishName.Text = "";
            }
        }

        private void tbDishName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with non-blank text searches at once and may add the first match; the box is
            // cleared afterwards.
            if (e.KeyCode == Keys.Return)
            {
                if (tbDishName.Text.Trim().Length > 0)
                {
                    _inputText = tbDishName.Text;
                    SearchDish(true);
                    tbDishName.Text = "";
                    tbDishName.Focus();
                }
            }
        }

        /// <summary>
        /// 检测空闲的菜式是否大于1
        /// </summary>
        /// <returns></returns>
        private bool ExsitDishMultiple()
        {
            // True when more than one dish button is visible and comboButton1 is one of them.
            bool isExsit = false;
            int i = 0;
            foreach (Control ctrl in gbDish.Controls)
            {
                if (ctrl.GetType() == typeof (ComboButton) && (ctrl as ComboButton).Visible)
                {
                    i++;
                }
            }
            if (i > 1 && comboButton1.Visible)
                isExsit = true;
            return isExsit;
        }

        private void btnUseCoupon_Click(object sender, EventArgs e)
        {
            // Toggles: without a used coupon the coupon dialog opens, and with one the use is
            // undone. The rebuild updates the button caption.
            if (OrdersBean.CpUsed.CpEtyId == 0)
            {
                HideForm();
                Epos_old.Forms.CouponForm cf = new Epos_old.Forms.CouponForm();
                cf.ShowDialog();
                cf.Dispose();
                ShowForm();
            }
            else
            {
                OrderBiz.UndoCouponUse(OrdersBean.OrderId, 1);
            }
            InitOrderMenu();
        }

        private void btnReOrder_Click(object sender, EventArgs e)
        {
            // Reorder needs a known customer. On OK, the customer panel, order detail and list are
            // reloaded.
            if (OrdersBean.CustomerId == 0)
                return;
            HideForm();

            using (Epos_old.Forms.ReOrderForm reorder = new Epos_old.Forms.ReOrderForm(OrdersBean.CustomerId))
            {
                if (reorder.ShowDialog() == DialogResult.OK)
                {
                    InitCustomer();
                    OrderBiz.GetOrderDetail(OrdersBean.OrderId);
                    InitOrderMenu();
                }
            }
            OrdersBean.IsConvert = false;
            ShowForm();
        }

        #endregion
    }
}
