/*
 * Builds one combination dish from its parts for an order, either new or an edit of a saved order
 * line. An outside caller runs InitCombinationDish with the part table and the item table. That
 * fills _dtDishDetail with the starting choice, prices it, shows the chosen items in the tlp_Dish
 * grid and puts one button per item under each part in fl_CombinationDish. Clicks on part buttons
 * add items and clicks on grid buttons remove or restore them. Each click re-runs InitDish and
 * CheckAdd, which enable Add and submit on their own once every part is full. _dtDishDetail holds
 * one row per chosen unit and is merged for display; the form is hidden rather than closed, so the
 * same instance is reused.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Epos.DAL;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Common = Epos.DAL.Common;

using EposControl;
using Epos_Order.Forms;

namespace Epos_old.Forms
{
    public partial class CombinationDishForm : Form
    {
        #region 定义变量

        /// <summary>
        /// Total of the base price and the chargeable part items, set by CalCombinationPrice and
        /// passed to CombinationBiz.InsertCombinationDish.
        /// </summary>
        decimal _price;
        /// <summary>
        /// One row per part, with DishCombinationId, NewPartId and the rules (MinNum, MaxNum,
        /// IsMultiple, IsItemMultiple, IsNoneOption, FreeNum, ReplaceNum, IsDefaultFree) that
        /// pricing and checks read.
        /// </summary>
        private DataTable _dtCombinationPart;
        /// <summary>
        /// Every item that can be picked, keyed by ID, NewPartId and DishCombinationId. It is the
        /// source rows are copied from and is never changed here.
        /// </summary>
        private DataTable _dtCombinationDetail;
        /// <summary>
        /// Current choice: one row per chosen unit, with the same columns as _dtCombinationDetail.
        /// A removed default stays as a row with IsMinus true and DishNum 0, so active counts
        /// always filter on IsMinus=0.
        /// </summary>
        private DataTable _dtDishDetail = new DataTable();
        /// <summary>
        /// Zero for a new dish, otherwise the saved order line being edited; it picks the
        /// default-loading path and what AddDish does afterwards.
        /// </summary>
        private int _orderDetailId;
        private int _dishId;
        private bool _isEdit;
        private readonly SuiteSideDish _sdd = new SuiteSideDish(680, 0);
        /// <summary>
        /// Paging state of the chosen-item grid. PageStart is the first merged row shown;
        /// FillButton sets PageEnd to the index just past the last shown row.
        /// </summary>
        PageSet _ps = new PageSet(0, 0);
        /// <summary>
        /// Cells per grid page, counting the two cells given to Prev and Next when paging is
        /// needed. It is read as pageSize[0].
        /// </summary>
        private int[] pageSize = new int[] { 10 };
        /// <summary>
        /// Grid row that gets the Prev and Next buttons.
        /// </summary>
        private int pageBtnLocation = 1;
        /// <summary>
        /// Separate page state. BtCombinationDishClick copies its jump target here, and BtPageClick
        /// switches _ps to it before moving.
        /// </summary>
        PageSet _page = new PageSet(0, 8);
        /// <summary>
        /// Column count of tlp_Dish. GetRows also uses it to size each part panel.
        /// </summary>
        readonly int colCount = 5;
        #endregion

        #region 窗体构造函数
        public CombinationDishForm()
        {
            // Builds the controls. InitForm and InitCombinationData later change their layout and
            // contents.
            InitializeComponent();

            // The side-dish window can also be opened or closed from elsewhere through these
            // events. They are removed only in SuiteDishFormClose, so hiding the form leaves them
            // attached.
            DelegateBiz.CloseSuiteSideDish += CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish += OpenSuiteSideDish;
            Disposed += SuiteDishFormDisposed;
        }

        private void SuiteDishFormDisposed(object sender, EventArgs e)
        {
            // The tables are handed in by the caller of InitCombinationDish, but they are disposed
            // here when the form goes.
            if (_dtCombinationDetail != null) _dtCombinationDetail.Dispose();

            if (_dtCombinationPart != null) _dtCombinationPart.Dispose();
        }

        private void SuiteDishFormClose(object sender, EventArgs e)
        {
            // Runs on FormClosed, not on Hide, so subscriptions last as long as the form is only
            // hidden between uses.
            DelegateBiz.CloseSuiteSideDish -= CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish -= OpenSuiteSideDish;
        }
        #endregion

        #region 初始化界面（同时被外部调用）

        /// <summary>
        /// Order matters. Clear empties the last state first. _dtDishDetail must be re-cloned
        /// before InitDefaultData adds rows to it. InitCombinationData must come last because it
        /// builds the part buttons and message labels that CheckAdd and BindDishControlNum look up
        /// by name. If the defaults already fill every part, the CheckAdd at the end submits the
        /// dish right away.
        /// </summary>
        public void InitCombinationDish(string formType, DataTable dtCombinationPart, DataTable dtCombinationDetail, int dishId, int orderDetailId = 0)
        {
            InitForm(formType);

            Clear();

            _orderDetailId = orderDetailId;
            // Any positive order line id means edit mode; it changes the Add button text and
            // AddDish's follow-up.
            _isEdit = _orderDetailId > 0;
            _dishId = dishId;
            lblDishName.Text = DishBiz.GetCombinationName(dishId);
            _dtCombinationPart = dtCombinationPart;
            _dtCombinationDetail = dtCombinationDetail;
            // Clone copies only the columns, so the choice starts empty and rows are added by
            // InitDefaultData.
            _dtDishDetail = dtCombinationDetail.Clone();

            InitDefaultData();

            InitDish();

            InitCombinationData();

            // The side-dish window is shown only while OrdersBean reports fewer ordered sub dishes
            // than SubDishNum; otherwise it is hidden.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
            }
            else
            {
                CloseSuiteSideDish();
            }
        }

        /// <summary>
        /// For a new dish, copies every catalogue row marked IsDefault with DishNum 1. For an edit,
        /// rebuilds the choice from the saved order line. Each saved row is matched to the first
        /// catalogue row with the same DishId, the same DishCombinationId and a BundleIndex equal
        /// to NewPartId. Saved rows with no match are dropped, and a null result leaves the choice
        /// empty.
        /// </summary>
        private void InitDefaultData()
        {
            if (_orderDetailId == 0)
            {
                _dtDishDetail.Clear();
                for (var i = 0; i < _dtCombinationDetail.Rows.Count; i++)
                {
                    if (Common.Common.ToBoolean(_dtCombinationDetail.Rows[i]["IsDefault"]))
                    {
                        var dr = _dtDishDetail.NewRow();
                        // Copies values into a new row, then Rows.Add(dr.ItemArray) adds a second
                        // row built from those values; the DishNum set on dr is carried over.
                        dr.ItemArray = _dtCombinationDetail.Rows[i].ItemArray;
                        dr["DishNum"] = 1;
                        _dtDishDetail.Rows.Add(dr.ItemArray);
                    }
                }
            }
            else
            {
                var dt = CombinationBiz.GetOrderCombinationDetail(_orderDetailId);
                if (dt != null)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < _dtCombinationDetail.Rows.Count; j++)
                        {
                            if (Common.Common.ToInt32(dt.Rows[i]["DishId"]) == Common.Common.ToInt32(_dtCombinationDetail.Rows[j]["DishId"]) &&
                                Common.Common.ToInt32(dt.Rows[i]["BundleIndex"]) == Common.Common.ToInt32(_dtCombinationDetail.Rows[j]["NewPartId"]) &&
                                Common.Common.ToInt32(dt.Rows[i]["DishCombinationId"]) == Common.Common.ToInt32(_dtCombinationDetail.Rows[j]["DishCombinationId"]))
                            {
                                DataRow dr = _dtDishDetail.NewRow();
                                dr.ItemArray = _dtCombinationDetail.Rows[j].ItemArray;
                                // Saved names and flags replace the catalogue ones, so a "No "
                                // prefix and the removed state of a default come back as they were
                                // stored.
                                dr["NameLanguage1"] = dt.Rows[i]["NameLanguage1"];
                                dr["NameLanguage2"] = dt.Rows[i]["NameLanguage2"];
                                dr["IsDefault"] = dt.Rows[i]["IsDefault"];
                                dr["IsMinus"] = dt.Rows[i]["IsMinus"];
                                dr["IsPrint"] = dt.Rows[i]["IsPrint"];
                                // A default that was removed when saved keeps its row with DishNum
                                // 0, so it shows as removed and does not count toward the part's
                                // limits.
                                if (Common.Common.ToBoolean(dt.Rows[i]["IsDefault"]) && Common.Common.ToBoolean(dt.Rows[i]["IsMinus"]))
                                {
                                    dr["DishNum"] = 0;
                                }
                                else
                                {
                                    dr["DishNum"] = 1;
                                }
                                _dtDishDetail.Rows.Add(dr.ItemArray);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the layout for "Small" or "Large". Any other value keeps the current layout. In
        /// both branches the PageSet's second argument equals pageSize minus the two paging cells
        /// (3 = 5 - 2, 8 = 10 - 2).
        /// </summary>
        private void InitForm(string formType)
        {
            switch (formType)
            {
                case "Small":

                    pageSize[0] = 5;
                    _ps = new PageSet(0, 3);
                    pageBtnLocation = 0;
                    // Small mode uses one grid row and puts paging in row 0. Up and Down are
                    // hidden, so the part list moves only by dragging.
                    tlp_Dish.RowCount = 1;
                    groupBox1.Location = new Point(3, 100);
                    fl_CombinationDish.Location = new Point(3, 163);
                    fl_CombinationDish.Size = new Size(638, 300);
                    bt_pre.Visible = false;
                    bt_next.Visible = false;
                    break;
                case "Large":
                    pageSize[0] = 10;
                    _ps = new PageSet(0, 8);
                    pageBtnLocation = 1;
                    tlp_Dish.RowCount = 2;
                    groupBox1.Location = new Point(3, 153);
                    fl_CombinationDish.Location = new Point(3, 214);
                    fl_CombinationDish.Size = new Size(638, 447);
                    bt_pre.Visible = true;
                    bt_next.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the part list from scratch. Each part gets a separator before it (except the
        /// first), a name label, a hidden message label and a panel of item buttons. The panel is
        /// 55 pixels high for each row of colCount buttons, counted from IndexCount.
        /// </summary>
        private void InitCombinationData()
        {
            fl_CombinationDish.Controls.Clear();
            for (var i = 0; i < _dtCombinationPart.Rows.Count; i++)
            {
                var flCombinationPart = new FlowLayoutPanel();
                if (i > 0 && (i < _dtCombinationPart.Rows.Count))
                {
                    var line = new Label
                    {
                        Width = 600,
                        Height = 3,
                        BackColor = Color.FromArgb(0, 192, 0)
                    };
                    fl_CombinationDish.Controls.Add(line);
                }
                var lblPartName = new Label
                {
                    ForeColor = Color.FromArgb(0, 192, 0),
                    Font = new Font("Arial", 12),
                    Width = 300,
                    Height = 25,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = _dtCombinationPart.Rows[i]["PartName1"].ToString()
                };
                fl_CombinationDish.Controls.Add(lblPartName);
                // Starts at height 0 and stays invisible until CheckAdd gives it text and height
                // 20. The name "lblPartMsg-{NewPartId}-{DishCombinationId}" is what
                // GetPartMsgControl searches for.
                var lblPartMsg = new Label
                {
                    Name = "lblPartMsg-" + _dtCombinationPart.Rows[i]["NewPartId"] + "-" + _dtCombinationPart.Rows[i]["DishCombinationId"],
                    ForeColor = Color.Red,
                    TextAlign = ContentAlignment.MiddleRight,
                    Width = 300,
                    Height = 0
                };
                fl_CombinationDish.Controls.Add(lblPartMsg);

                // Row count comes from the part's IndexCount, not from the number of rows found
                // below, so the panel size follows that column.
                var intRows = GetRows(Convert.ToInt32(_dtCombinationPart.Rows[i]["IndexCount"]));
                flCombinationPart.Width = 605;
                flCombinationPart.Height = 55 * intRows;

                // Filter values are concatenated straight into the DataTable expression, so both
                // ids must be numeric for Select to parse it.
                var dtDetail = _dtCombinationDetail.Select("DishCombinationId=" + _dtCombinationPart.Rows[i]["DishCombinationId"] + " and NewPartId=" + _dtCombinationPart.Rows[i]["NewPartId"]);
                for (var j = 0; j < dtDetail.Length; j++)
                {
                    var dish = CreateDishButton(dtDetail[j]);
                    flCombinationPart.Controls.Add(dish);
                }
                fl_CombinationDish.Controls.Add(flCombinationPart);
            }

            // Sets the required-count messages and badges, and may submit the dish automatically
            // when every part is already full.
            CheckAdd();
        }

        /// <summary>
        /// Reprices and redraws the chosen-item grid from the merged view. It runs after each
        /// change to _dtDishDetail and starts from _ps.PageStart.
        /// </summary>
        private void InitDish()
        {
            CalCombinationPrice();
            btn_Add.Text = _isEdit ? "Edit" : "Add";
            lb_price.Text = String.Format("{0:F2}", _price);
            lb_price.Visible = true;

            FillButton(tlp_Dish, "CombinationDetail", 1, MergeDishDetail(_dtDishDetail), pageBtnLocation, pageSize[0], colCount);
        }

        /// <summary>
        /// Price = base price from CombinationBiz plus, for each part, the chargeable items. Kept
        /// defaults are charged unless IsDefaultFree. Extra (non-default) items are charged from
        /// the cheapest up, after skipping FreeNum free ones plus defaultFreeNum replacements. With
        /// FreeNum 1, one removed default with ReplaceNum 1 and IsDefaultFree, and extras at 1.00,
        /// 2.00 and 3.00, the two cheapest are skipped and 3.00 is charged.
        /// </summary>
        private void CalCombinationPrice()
        {
            decimal dishBasePrice = CombinationBiz.GetCombinationBasePrice(_dishId);
            decimal partPrice = 0;
            for (var i = 0; i < _dtCombinationPart.Rows.Count; i++)
            {
                decimal newDishPrice = 0;
                var dishCombinationId = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["DishCombinationId"]);
                var maxNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["MaxNum"]);
                var minNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["MinNum"]);
                var sameNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["SameNum"]);
                var freeNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["FreeNum"]);
                var replaceNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["ReplaceNum"]);
                var isDefaultFree = Common.Common.ToBoolean(_dtCombinationPart.Rows[i]["IsDefaultFree"]);
                var drDefaultMinus = _dtDishDetail.Select("DishCombinationId=" + dishCombinationId + " and NewPartId=" + Common.Common.ToInt32(_dtCombinationPart.Rows[i]["NewPartId"]) + " and IsDefault=1 and IsMinus=1", " Price ASC");
                // Each removed default can be swapped free for an extra, up to ReplaceNum, but
                // only when the part's defaults are free. Two removed defaults with ReplaceNum 1
                // give one free swap.
                int defaultFreeNum = isDefaultFree ? Math.Min(replaceNum, drDefaultMinus.Length) : 0;
                decimal newDishMinus = 0;
                for (int j = 0; j < defaultFreeNum; j++)
                {
                    newDishMinus = newDishMinus + Common.Common.ToDecimal(drDefaultMinus[j]["Price"]);
                }
                // When FreeNum is set, zero-priced extras are left out, so they cannot use up free
                // slots. Ascending price order makes the free slots go to the cheapest items.
                var drNewDish = _dtDishDetail.Select("IsMinus=0 and IsDefault=0 and DishCombinationId=" + dishCombinationId + " and NewPartId=" + Common.Common.ToInt32(_dtCombinationPart.Rows[i]["NewPartId"]) + (freeNum > 0 ? " and Price>0" : ""), " Price ASC");
                var drDefaultDish = _dtDishDetail.Select("IsMinus=0 and IsDefault=1 and DishCombinationId=" + dishCombinationId + " and NewPartId=" + Common.Common.ToInt32(_dtCombinationPart.Rows[i]["NewPartId"]) + (freeNum > 0 ? " and Price>0" : ""), " Price ASC");
                if (!isDefaultFree)
                {
                    for (var j = 0; j < drDefaultDish.Length; j++)
                    {
                        newDishPrice = newDishPrice + Common.Common.ToDecimal(drDefaultDish[j]["Price"]);
                    }
                }
                if (freeNum > 0)
                {
                    // If there are no more extras than free slots, none are charged and only the
                    // kept-default total is added. ReplaceNum does not apply in this case.
                    if (freeNum >= drNewDish.Length)
                    {
                        partPrice = partPrice + newDishPrice;
                        continue;
                    }
                    for (var j = freeNum + defaultFreeNum; j < drNewDish.Length; j++)
                    {
                        newDishPrice = newDishPrice + Common.Common.ToDecimal(drNewDish[j]["Price"]);
                    }
                }
                else
                {
                    // Without free items only the replacement allowance is skipped. Extras 2.00
                    // and 3.00 with defaultFreeNum 1 charge 3.00.
                    for (var j = defaultFreeNum; j < drNewDish.Length; j++)
                    {
                        newDishPrice = newDishPrice + Common.Common.ToDecimal(drNewDish[j]["Price"]);
                    }
                }
                partPrice = partPrice + newDishPrice;
            }
            _price = dishBasePrice + partPrice;
        }
        #endregion

        #region 事件方法

        /// <summary>
        /// Handles a click on a chosen-item grid button, whose name is "btn_Dish-{NewPartId}-{ID}".
        /// A count of 1 either marks a default as removed ("No " prefix, DishNum 0) or deletes the
        /// extra row. A higher count deletes one non-default copy, so the default copy stays. A
        /// count of 0 restores a removed default if CheckPartDish allows it. Then the grid and Add
        /// state are refreshed.
        /// </summary>
        private void BtDishClick(object sender, EventArgs e)
        {
            var btn = (ComboButton)sender;
            var newPartId = Common.Common.ToInt32(btn.Name.Split('-')[1]);
            var detailId = Common.Common.ToInt32(btn.Name.Split('-')[2]);
            // Counts are read from the merged view, where DishNum is the number of copies. The
            // edits go to _dtDishDetail itself, so removing rows does not disturb this loop.
            var tempDishDetail = MergeDishDetail(_dtDishDetail);
            for (var i = 0; i < tempDishDetail.Rows.Count; i++)
            {
                if (Common.Common.ToInt32(tempDishDetail.Rows[i]["NewPartId"]) == newPartId && Common.Common.ToInt32(tempDishDetail.Rows[i]["ID"]) == detailId)
                {
                    var dishCombinationId = Common.Common.ToInt32(tempDishDetail.Rows[i]["DishCombinationId"]);
                    var dishNum = Common.Common.ToInt32(tempDishDetail.Rows[i]["DishNum"]);
                    //先更新已有数据状态
                    var flag = false;
                    // Tracks the quantity after the change, for the part button's badge.
                    var count = dishNum;
                    //减少数量
                    if (dishNum > 0)
                    {
                        //如果数量只剩下1
                        if (dishNum == 1)
                        {
                            //如果是默认菜式则切换状态
                            if (Common.Common.ToBoolean(tempDishDetail.Rows[i]["IsDefault"]))
                            {
                                for (var j = 0; j < _dtDishDetail.Rows.Count; j++)
                                {
                                    if (Common.Common.ToInt32(_dtDishDetail.Rows[j]["NewPartId"]) == newPartId && Common.Common.ToInt32(_dtDishDetail.Rows[j]["ID"]) == detailId)
                                    {
                                        _dtDishDetail.Rows[j]["IsPrint"] = true;
                                        _dtDishDetail.Rows[j]["IsMinus"] = true;
                                        _dtDishDetail.Rows[j]["DishNum"] = 0;
                                        // IsPrint is set so the removal is printed, and the "No "
                                        // prefix names it on the order. Restoring strips the
                                        // prefix again.
                                        _dtDishDetail.Rows[j]["NameLanguage1"] = "No " + Common.Common.ToString(_dtDishDetail.Rows[j]["NameLanguage1"]);
                                        flag = true;
                                        count--;
                                        break;
                                    }
                                }
                            }
                            else//否则移除数据
                            {
                                for (var j = 0; j < _dtDishDetail.Rows.Count; j++)
                                {
                                    if (Common.Common.ToInt32(_dtDishDetail.Rows[j]["NewPartId"]) == newPartId && Common.Common.ToInt32(_dtDishDetail.Rows[j]["ID"]) == detailId)
                                    {
                                        _dtDishDetail.Rows.RemoveAt(j);
                                        flag = true;
                                        count--;
                                        break;
                                    }
                                }
                            }
                        }
                        else//如果还有多项
                        {
                            for (var j = 0; j < _dtDishDetail.Rows.Count; j++)
                            {
                                // Only non-default copies are removed here. An item chosen twice
                                // with one default copy keeps the default and drops the extra.
                                if (Common.Common.ToInt32(_dtDishDetail.Rows[j]["NewPartId"]) == newPartId && Common.Common.ToInt32(_dtDishDetail.Rows[j]["ID"]) == detailId && !Common.Common.ToBoolean(_dtDishDetail.Rows[j]["IsDefault"]))
                                {
                                    _dtDishDetail.Rows.RemoveAt(j);
                                    flag = true;
                                    count--;
                                    break;
                                }
                            }
                        }
                    }
                    else//增加数量
                    {
                        // A removed default counts as inactive, so restoring it follows the same
                        // limits as adding a new item.
                        if (CheckPartDish(newPartId, detailId, Common.Common.ToInt32(tempDishDetail.Rows[i]["DishCombinationId"])))
                        {
                            for (var j = 0; j < _dtDishDetail.Rows.Count; j++)
                            {
                                if (Common.Common.ToInt32(_dtDishDetail.Rows[j]["NewPartId"]) == newPartId && Common.Common.ToInt32(_dtDishDetail.Rows[j]["ID"]) == detailId && Common.Common.ToBoolean(_dtDishDetail.Rows[j]["IsDefault"]))
                                {
                                    _dtDishDetail.Rows[j]["IsPrint"] = false;
                                    _dtDishDetail.Rows[j]["IsMinus"] = false;
                                    _dtDishDetail.Rows[j]["DishNum"] = 1;
                                    //去除“No ”
                                    var dishName = Common.Common.ToString(_dtDishDetail.Rows[j]["NameLanguage1"]);
                                    if (dishName.StartsWith("No "))
                                    {
                                        dishName = dishName.Substring(3, dishName.Length - 3);
                                    }
                                    _dtDishDetail.Rows[j]["NameLanguage1"] = dishName;
                                    flag = true;
                                    count++;
                                    break;
                                }
                            }
                        }
                    }
                    //刷新界面
                    if (flag)
                    {
                        BindDishControlNum(dishCombinationId, Common.Common.ToInt32(tempDishDetail.Rows[i]["NewPartId"]), Common.Common.ToInt32(tempDishDetail.Rows[i]["ID"]), count);
                    }
                }
            }
            // If the removal leaves the current page past the last merged row, it goes back one
            // page of pageSize-2 items. For example, start 8 with 8 rows left becomes 0 when
            // pageSize is 10.
            if (_ps.PageStart > 0 && _ps.PageStart >= MergeDishDetail(_dtDishDetail).Rows.Count)
            {
                _ps.PageStart = _ps.PageStart - (pageSize[0] - 2);
            }
            InitDish();
            // May submit automatically when the change leaves every part full.
            CheckAdd();
        }

        /// <summary>
        /// Handles a click on a part item button, named "{NewPartId}-{ID}-{DishCombinationId}". If
        /// CheckPartDish allows it, the catalogue row is copied in. A removed default is restored
        /// in place instead of being added again. A default that is already active, or not chosen
        /// at all, is added as a non-default extra marked for printing. CheckAdd runs even when the
        /// add is refused.
        /// </summary>
        private void BtCombinationDishClick(object sender, EventArgs e)
        {
            var btn = (ComboButton)sender;
            int newPartId = Convert.ToInt32(btn.Name.Split('-')[0]);
            int detailId = Convert.ToInt32(btn.Name.Split('-')[1]);
            int dishCombinationId = Convert.ToInt32(btn.Name.Split('-')[2]);

            if (CheckPartDish(newPartId, detailId, dishCombinationId))
            {
                for (var i = 0; i < _dtCombinationDetail.Rows.Count; i++)
                {
                    // Matches on ID alone, so every catalogue row with this ID is handled the same
                    // way.
                    if (Common.Common.ToInt32(_dtCombinationDetail.Rows[i]["ID"]) == detailId)
                    {
                        var adding = true;
                        var dr = _dtDishDetail.NewRow();
                        dr.ItemArray = _dtCombinationDetail.Rows[i].ItemArray;
                        if (Common.Common.ToBoolean(dr["IsDefault"]))
                        {
                            // Setting adding to false below stops a second row for a default that
                            // is only being un-removed.
                            if (_dtDishDetail.Select("ID=" + detailId).Length > 0)
                            {
                                if (_dtDishDetail.Select("ID=" + detailId + " and IsMinus=1").Length > 0)
                                {
                                    dr["IsDefault"] = true;
                                    dr["IsPrint"] = false;
                                    dr["IsMinus"] = false;
                                    dr["DishNum"] = 1;
                                    for (int j = 0; j < _dtDishDetail.Rows.Count; j++)
                                    {
                                        if (Common.Common.ToInt32(_dtDishDetail.Rows[j]["ID"]) == detailId && Common.Common.ToBoolean(_dtDishDetail.Rows[j]["IsMinus"]))
                                        {
                                            _dtDishDetail.Rows[j]["IsPrint"] = false;
                                            _dtDishDetail.Rows[j]["IsMinus"] = false;
                                            _dtDishDetail.Rows[j]["DishNum"] = 1;
                                            //去除“No ”
                                            var dishName = Common.Common.ToString(_dtDishDetail.Rows[j]["NameLanguage1"]);
                                            if (dishName.StartsWith("No "))
                                            {
                                                dishName = dishName.Substring(3, dishName.Length - 3);
                                            }
                                            _dtDishDetail.Rows[j]["NameLanguage1"] = dishName;
                                            adding = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    dr["IsDefault"] = false;
                                    dr["IsPrint"] = true;
                                    dr["IsMinus"] = false;
                                    dr["DishNum"] = 1;
                                }
                            }
                            else
                            {
                                dr["IsDefault"] = false;
                                dr["IsPrint"] = true;
                                dr["IsMinus"] = false;
                                dr["DishNum"] = 1;
                            }
                        }
                        else
                        {
                            dr["IsPrint"] = true;
                            dr["IsMinus"] = false;
                            dr["DishNum"] = 1;
                        }

                        if (adding)
                        {
                            _dtDishDetail.Rows.Add(dr.ItemArray);
                        }
                    }
                }

                // Once the merged list is longer than one page and reaches past the current one,
                // it jumps to the last page. With pageSize 10 (8 items per page), 12 rows start at
                // 12/8*8 = 8. 16 rows give 16, which equals the count, so it steps back to 8.
                if (_ps.PageStart + (pageSize[0] - 2) < MergeDishDetail(_dtDishDetail).Rows.Count && MergeDishDetail(_dtDishDetail).Rows.Count > pageSize[0])
                {
                    _ps.PageStart = (Convert.ToInt32(MergeDishDetail(_dtDishDetail).Rows.Count / (pageSize[0] - 2))) * (pageSize[0] - 2);

                    if (_ps.PageStart == MergeDishDetail(_dtDishDetail).Rows.Count)
                    {
                        _ps.PageStart = MergeDishDetail(_dtDishDetail).Rows.Count - (pageSize[0] - 2);
                    }
                    _page.PageStart = _ps.PageStart;//记住当前页面，显示刷新
                }
                InitDish();
            }
            CheckAdd();
        }

        /// <summary>
        /// Puts each chosen item's count on its part button. Items with no chosen rows keep
        /// whatever badge they had.
        /// </summary>
        private void CheckDishControl()
        {
            var drayDishDetail = MergeDishDetail(_dtDishDetail);
            for (var i = 0; i < drayDishDetail.Rows.Count; i++)
            {
                BindDishControlNum(Common.Common.ToInt32(drayDishDetail.Rows[i]["DishCombinationId"]), Common.Common.ToInt32(drayDishDetail.Rows[i]["NewPartId"]), Common.Common.ToInt32(drayDishDetail.Rows[i]["ID"]), Common.Common.ToInt32(drayDishDetail.Rows[i]["DishNum"]));
            }
        }

        /// <summary>
        /// Looks the button up by name with a recursive search, because item buttons sit inside
        /// each part's own panel. Items with no button are skipped. A count above 0 shows a red
        /// badge; 0 clears it.
        /// </summary>
        private void BindDishControlNum(int dishCombinationId, int newPartId, int detailId, int dishNum)
        {
            var cs = fl_CombinationDish.Controls.Find((newPartId + "-" + detailId + "-" + dishCombinationId), true);
            if (cs.Length == 0)
                return;
            var btn = (ComboButton)cs[0];
            if (dishNum > 0)
            {
                btn.BlText = Common.Common.ToString(dishNum);
                btn.BottomLeftBackColor = Color.Red;
                btn.BottomLeftColor = Color.White;
                btn.ShowBl = true;
            }
            else
            {
                btn.BlText = "";
                btn.BottomLeftBackColor = btn.ButtonColor;
                btn.ShowBl = false;
            }
        }

        /// <summary>
        /// Decides whether one more of an item fits its part, counting only active rows
        /// (IsMinus=0). Multi-choice parts allow up to MaxNum and, unless IsItemMultiple, one of
        /// each item. Single-choice parts allow one item. On refusal a modal ConfirmForm explains
        /// why. An unknown part returns false without a message.
        /// </summary>
        private bool CheckPartDish(int partId, int detailId, int dishCombinationId)
        {
            var flag = false;

            var dt = _dtCombinationPart.Select("DishCombinationId=" + dishCombinationId + " and NewPartId=" + partId);
            if (dt.Length > 0)
            {

                var drPart = dt[0];
                var maxNum = Common.Common.ToInt32(drPart["MaxNum"]);
                var isMultiple = Common.Common.ToBoolean(drPart["IsMultiple"]);
                var isItemMultiple = Common.Common.ToBoolean(drPart["IsItemMultiple"]);
                var isNoneOption = Common.Common.ToBoolean(drPart["IsNoneOption"]);

                DataRow[] dtNewSameDetail = _dtDishDetail.Select("DishCombinationId=" + dishCombinationId + " and NewPartId=" + partId + " and IsMinus=0");
                DataRow[] dtSameDetail = _dtDishDetail.Select("DishCombinationId=" + dishCombinationId + " and NewPartId=" + partId + " and ID=" + detailId + " and IsMinus=0");
                if (isMultiple)
                {
                    if (dtNewSameDetail.Length >= maxNum)
                    {
                        var confirmForm = new ConfirmForm("You have reached the maximum number of items.", 1);
                        confirmForm.ShowDialog();
                        confirmForm.Dispose();
                        flag = false;
                    }
                    else if (!isItemMultiple && dtSameDetail.Length >= 1)
                    {
                        var confirmForm = new ConfirmForm("You can only select up to 1 of the same item.", 1);
                        confirmForm.ShowDialog();
                        confirmForm.Dispose();
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else
                {
                    if (dtNewSameDetail.Length >= 1)
                    {
                        var confirmForm = new ConfirmForm("You have reached the maximum number of items.", 1);
                        confirmForm.ShowDialog();
                        confirmForm.Dispose();
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// Checks every part's MinNum and shows "1 required", "{n} required" or "{n} more" in that
        /// part's message label. MinNum 3 with one active item gives "2 more"; with none, "3
        /// required". Add is enabled only when no part is short. When, on top of that, every part
        /// is full (MaxNum reached for multi-choice parts, at least one item for single-choice
        /// parts) and isAutoAdd is true, the dish is submitted. It needs the message labels from
        /// InitCombinationData.
        /// </summary>
        private void CheckAdd(bool isAutoAdd = true)
        {
            var flag = true;
            var adding = true;
            for (var i = 0; i < _dtCombinationPart.Rows.Count; i++)
            {
                var dishCombinationId = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["DishCombinationId"]);
                var newPartId = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["NewPartId"]);
                var maxNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["MaxNum"]);
                var minNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["MinNum"]);
                var sameNum = Common.Common.ToInt32(_dtCombinationPart.Rows[i]["SameNum"]);
                var isMultiple = Common.Common.ToBoolean(_dtCombinationPart.Rows[i]["IsMultiple"]);
                var isItemMultiple = Common.Common.ToBoolean(_dtCombinationPart.Rows[i]["IsItemMultiple"]);
                var isNoneOption = Common.Common.ToBoolean(_dtCombinationPart.Rows[i]["IsNoneOption"]);

                DataRow[] drs = _dtDishDetail.Select("DishCombinationId=" + dishCombinationId + " and NewPartId=" + newPartId + " and IsMinus=0");
                int currentNum = drs.Length;

                var partMsg = GetPartMsgControl(newPartId, dishCombinationId);
                // IsNoneOption parts never show a shortfall and never block Add.
                if (!isNoneOption && minNum > 0 && currentNum < minNum)
                {
                    var msg = Math.Min(minNum, minNum - currentNum) + " required";
                    if (minNum == 1)
                    {
                        msg = "1 required";
                    }
                    else if (currentNum > 0)
                    {
                        msg = Math.Min(minNum, minNum - currentNum) + " more";
                    }
                    partMsg.Text = msg;
                    partMsg.Height = 20;
                    flag = false;
                }
                else
                {
                    partMsg.Text = "";
                    partMsg.Height = 0;
                }
                if (isMultiple)
                {
                    if (drs.Length < maxNum)
                    {
                        adding = false;
                    }
                }
                else if (drs.Length <= 0)
                {
                    adding = false;
                }
            }
            if (flag)
            {
                btn_Add.Enabled = true;
                btn_Add.BackColor = Color.DarkSlateBlue;
                if (adding && isAutoAdd)
                {
                    AddDish();
                }
            }
            else
            {
                btn_Add.Enabled = false;
                btn_Add.BackColor = Color.Gray;
            }

            CheckDishControl();
        }

        /// <summary>
        /// Message labels are direct children of fl_CombinationDish, so a non-recursive search is
        /// enough. Returns null when the label is not there.
        /// </summary>
        private Control GetPartMsgControl(int partId, int dishCombinationId)
        {
            var cs = fl_CombinationDish.Controls.Find("lblPartMsg-" + partId + "-" + dishCombinationId, false);
            if (cs.Length == 0)
                return null;
            return cs[0];
        }

        /// <summary>
        /// Fills a chosen-item grid button. The value of LocalBean.Gc(87, "IntFlag") chooses its
        /// name: 3 shows both names on two 14-pixel lines, 1 the first name, 2 the second. This
        /// applies only when that value is set and the two names differ and the second is not
        /// empty; otherwise the first name is shown. Any other number leaves the name unset.
        /// </summary>
        private void BindDishButton(ComboButton dish, string topText, string topText2, string blText, string brText, Color color, bool bLineVisible)
        {
            if ((!LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value)) && (topText.Trim() != topText2.Trim()) && (!topText2.Equals("")))
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 3:
                        dish.TopText = topText;
                        dish.TopText2 = topText2;
                        dish.BTopHeight = 14;
                        dish.BTopHeight2 = 14;
                        break;
                    case 1:
                        dish.TopText = topText;
                        dish.BTopHeight = 28;
                        dish.BTopHeight2 = 0;
                        break;
                    case 2:
                        dish.TopText = topText2;
                        dish.BTopHeight = 28;
                        dish.BTopHeight2 = 0;
                        break;
                }
            }
            else
            {
                dish.TopText = topText;
                dish.BTopHeight = 28;
                dish.BTopHeight2 = 0;
            }

            dish.Visible = true;
            dish.View = true;
            // An empty or zero price leaves the price corner blank. The grid passes "" here, so
            // its buttons show no price.
            dish.BrText = Convert.ToDecimal(brText == "" ? "0" : brText) != 0 ? String.Format("{0:F2}", Convert.ToDecimal(brText)) : "";
            dish.BRightHeight = 14;
            dish.ButtonColor = color;
            dish.Width = 128;
            dish.BWidth = 115;
            dish.BTopWidth = 114 - 10;
            dish.BRightWidth = 36;
            // The separator line marks the last item of a part when the next item in the list
            // belongs to another part.
            if (bLineVisible)
            {
                dish.BLine = new Point(117 + 1, 3);
                dish.BLineVisible = bLineVisible;
            }

            // The count badge shows any non-empty DishNum text, so a removed default shows 0.
            if (blText.Length > 0)
            {
                dish.BlText = blText;
                dish.BottomLeftBackColor = Color.Red;
                dish.BottomLeftColor = Color.White;
            }
            dish.MouseClick += BtDishClick;
        }

        /// <summary>
        /// Makes a part item button named "{NewPartId}-{ID}-{DishCombinationId}".
        /// BindDishControlNum and BtCombinationDishClick rely on that name. A price is shown unless
        /// the row is a removed default or the price is zero. The name choice matches
        /// BindDishButton, except that an empty second name is not excluded, and the fallback is
        /// DisplayName.
        /// </summary>
        private ComboButton CreateDishButton(DataRow drDetail)
        {
            var btn = new ComboButton
            {
                Name = drDetail["NewPartId"] + "-" + drDetail["ID"] + "-" + drDetail["DishCombinationId"],
                BrText = Common.Common.ToBoolean(drDetail["IsMinus"]) ? "" : (Convert.ToDecimal(drDetail["Price"]) != 0 ? string.Format("{0:F2}", drDetail["Price"]) : ""),
                BTopHeight = 28,
                BRightHeight = 14,
                ButtonColor = BuildBtBackColor(drDetail["Color"].Equals(DBNull.Value) ? "" : drDetail["Color"].ToString()),
                Margin = new Padding(0),
                Visible = true
            };
            if ((!LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value)) && (drDetail["NameLanguage1"].ToString().Trim() != drDetail["NameLanguage2"].ToString().Trim()))
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 3:
                        btn.TopText = drDetail["NameLanguage1"].ToString();
                        btn.TopText2 = drDetail["NameLanguage2"].ToString();
                        btn.BTopHeight = 14;
                        btn.BTopHeight2 = 14;
                        break;
                    case 1:
                        btn.TopText = drDetail["NameLanguage1"].ToString();
                        btn.BTopHeight = 28;
                        btn.BTopHeight2 = 0;
                        break;
                    case 2:
                        btn.TopText = drDetail["NameLanguage2"].ToString();
                        btn.BTopHeight = 28;
                        btn.BTopHeight2 = 0;
                        break;
                }
            }
            else
            {
                btn.TopText = drDetail["DisplayName"].ToString();
                btn.BTopHeight = 28;
                btn.BTopHeight2 = 0;
            }
            btn.MouseClick += BtCombinationDishClick;

            return btn;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Hides rather than closes, so the instance and its event subscriptions stay ready for
            // the next InitCombinationDish call.
            Clear();
            Hide();
            DelegateBiz.CloseSideDish();
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            AddDish();
        }

        /// <summary>
        /// Saves the choice through CombinationBiz.InsertCombinationDish. A non-zero id becomes the
        /// current order line, and an edited line is flagged. For a new dish the defaults are
        /// loaded again so another can be built at once. An edit ends by clearing and hiding the
        /// form. Both paths then reset the part badges and scroll, and update the side-dish window.
        /// </summary>
        private void AddDish()
        {
            OrdersBean.TempDishId = CombinationBiz.InsertCombinationDish(_dishId, _dtDishDetail, _price, _orderDetailId);
            if (OrdersBean.TempDishId != 0)
            {
                OrdersBean.OrderDetailId = OrdersBean.TempDishId;
            }

            if (_isEdit)
            {
                DishBiz.SetDishEdited(OrdersBean.OrderDetailId);
            }

            DelegateBiz.SendDish();

            if (_orderDetailId == 0)
            {
                InitDefaultData();
                _ps.PageStart = 0;
                InitDish();
                CheckAdd(false); //the defaults may fill every part again: adding them would repeat without end
            }
            else
            {
                Clear();
                Hide();
                DelegateBiz.CloseSideDish();
            }
            InitCombinationListForm();

            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
            }
            else
            {
                CloseSuiteSideDish();
            }
        }

        private void InitCombinationListForm()
        {
            for (var i = 0; i < _dtCombinationDetail.Rows.Count; i++)
            {
                var dishCombinationId = Common.Common.ToInt32(_dtCombinationDetail.Rows[i]["DishCombinationId"]);
                var newPartId = Common.Common.ToInt32(_dtCombinationDetail.Rows[i]["NewPartId"]);
                var detailId = Common.Common.ToInt32(_dtCombinationDetail.Rows[i]["ID"]);
                // Badges are reset to the catalogue defaults (1 for IsDefault, 0 otherwise). After
                // an edit, whose form was just cleared, this leaves the badges in the new-dish
                // state.
                BindDishControlNum(dishCombinationId, newPartId, detailId, Common.Common.ToBoolean(_dtCombinationDetail.Rows[i]["IsDefault"]) ? 1 : 0);
            }

            // Sends 100 steps in direction 0, the one the Up button uses, to move the part list
            // back.
            for (var i = 0; i < 100; i++)
            {
                Common.Common.PageChange(fl_CombinationDish.Handle, 0);
            }
        }

        /// <summary>
        /// Resets the dish id, order line, price, page and choice. The rows of _dtDishDetail are
        /// emptied, and its columns are kept.
        /// </summary>
        private void Clear()
        {
            _orderDetailId = 0;
            _price = 0;
            _ps.PageStart = 0;
            _dishId = 0;
            _dtDishDetail.Clear();
        }

        /// <summary>
        /// Turns a "#RRGGBB"-style string into an opaque color by dropping the first character and
        /// putting "FF" in front as alpha. "#FF0000" becomes "FFFF0000", which parses to a negative
        /// Int32 that FromArgb reads as opaque red. Empty gives DarkSlateBlue.
        /// </summary>
        private static Color BuildBtBackColor(string color)
        {
            if (color.Length == 0)
            {
                return Color.DarkSlateBlue;
            }
            return Color.FromArgb(Convert.ToInt32("FF" + color.Remove(0, 1), 16));
        }

        /// <summary>
        /// Ceiling of dishNum / colCount. With 5 columns, 7 gives 2, 10 gives 2 and 0 gives 0.
        /// </summary>
        private int GetRows(int dishNum)
        {
            var columns = colCount;
            if ((Convert.ToDouble(dishNum) / Convert.ToDouble(columns)) % 1 > 0)
            {
                return ((Convert.ToInt32(dishNum) / columns) + 1);
            }
            return Convert.ToInt32(Convert.ToDouble(dishNum) / Convert.ToDouble(columns));
        }

        private void BtPreClick(object sender, EventArgs e)
        {
            // Each button press moves the part list 30 steps in direction 0, the reverse of
            // BtNextClick.
            for (var i = 0; i < 30; i++)
            {
                Common.Common.PageChange(fl_CombinationDish.Handle, 0);
            }
        }

        private void BtNextClick(object sender, EventArgs e)
        {
            for (var i = 0; i < 30; i++)
            {
                Common.Common.PageChange(fl_CombinationDish.Handle, 1);
            }
        }

        private void BtSideDishClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns 1 only when it hid a visible side-dish window, otherwise 0.
        /// </summary>
        private int CloseSuiteSideDish()
        {
            if (_sdd != null)
            {
                if (_sdd.Visible)
                {
                    _sdd.Hide();
                    return 1;
                }
                return 0;
            }
            return 0;
        }

        private void OpenSuiteSideDish()
        {
            // The window is filled and shown only when the sub-dish list has rows; otherwise it
            // stays as it was.
            var dt = DishBiz.GetSubDishList();
            if (dt.Rows.Count != 0)
            {
                _sdd.Init(dt);
                _sdd.Show();
                _sdd.TopMost = true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Redraws a page of the grid from dtPage, starting at _ps.PageStart. When paging is needed
        /// (rows past this page, or not on the first page), two cells go to Prev and Next in the
        /// last two columns of the given row, and the end button of the list is greyed. With
        /// pageSize 10 and 12 rows, page 0 shows 8 items and Next, and Next then shows the last 4
        /// items. Item buttons fill the remaining cells in order, and PageEnd is set just past the
        /// last one shown.
        /// </summary>
        private void FillButton(TableLayoutPanel ch, string pageName, int fillType, DataTable dtPage, int row, int pageSize, int colCount)
        {

            Common.Common.ControlClear(ch.Controls, true);

            // Decided with the full page size: exactly pageSize rows from start 0 fit without
            // buttons, and one more row needs them.
            var flag = (((_ps.PageStart + pageSize) < dtPage.Rows.Count)) || (_ps.PageStart > 0);
            if (flag)
            {
                pageSize = pageSize - 2;
            }

            if ((((_ps.PageStart + pageSize) < dtPage.Rows.Count)) && (_ps.PageStart > 0))
            {
                var buttonNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                buttonNext.Enabled = true;
                ch.Controls.Add(buttonNext, colCount - 1, row);

                var buttonPrev = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                buttonPrev.Enabled = true;
                ch.Controls.Add(buttonPrev, colCount - 2, row);
            }
            if (((_ps.PageStart + pageSize) >= dtPage.Rows.Count) && (_ps.PageStart > 0))
            {
                var buttonNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                buttonNext.Enabled = false;
                buttonNext.BackColor = Color.Gray;
                ch.Controls.Add(buttonNext, colCount - 1, row);

                var buttonPrev = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                buttonPrev.Enabled = true;
                ch.Controls.Add(buttonPrev, colCount - 2, row);
            }

            if ((((_ps.PageStart + pageSize) < dtPage.Rows.Count)) && (_ps.PageStart <= 0))
            {
                var buttonNext = BuildBt(pageName + "PageNext", Epos_Resource.GetResource.GetNamebyKey("Next"), 5);
                buttonNext.Enabled = true;
                ch.Controls.Add(buttonNext, colCount - 1, row);

                var buttonPrev = BuildBt(pageName + "PagePrev", Epos_Resource.GetResource.GetNamebyKey("Prev"), 5);
                buttonPrev.Enabled = false;
                buttonPrev.BackColor = Color.Gray;
                ch.Controls.Add(buttonPrev, colCount - 2, row);
            }

            var pageBegin = _ps.PageStart;
            _ps.PageEnd = (pageBegin + pageSize);
            for (; pageBegin < _ps.PageEnd && (pageBegin < dtPage.Rows.Count); pageBegin++)
            {
                var newPartId = Common.Common.ToInt32(dtPage.Rows[pageBegin]["NewPartId"]);
                var btnAdd = new ComboButton
                {
                    Name = "btn_Dish-" + dtPage.Rows[pageBegin]["NewPartId"] + "-" + dtPage.Rows[pageBegin]["ID"],
                    Margin = new Padding(0),
                    Visible = true
                };
                // The DishNum text becomes the count badge. The last argument draws the part
                // separator when the next row starts another part.
                BindDishButton(btnAdd, dtPage.Rows[pageBegin]["NameLanguage1"].ToString(), dtPage.Rows[pageBegin]["NameLanguage2"].ToString(), dtPage.Rows[pageBegin]["DishNum"].ToString(), "", BuildBtBackColor(dtPage.Rows[pageBegin]["Color"].Equals(DBNull.Value) ? "" : dtPage.Rows[pageBegin]["Color"].ToString()), pageBegin + 1 < dtPage.Rows.Count && !(newPartId == Common.Common.ToInt32(dtPage.Rows[pageBegin + 1]["NewPartId"])));
                ch.Controls.Add(btnAdd);
            }
            _ps.PageEnd = pageBegin;
        }

        /// <summary>
        /// Handles the grid's Prev and Next buttons. Next starts at PageEnd if rows remain. Prev
        /// goes back pageSize-2 rows, or to 0 when that would reach the start. With pageSize 10,
        /// start 8 goes to 0 and start 16 to 8.
        /// </summary>
        private void BtPageClick(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            int totalPageItems = 0;
            int pageSize = 0;
            if (btn == null)
            {
                return;
            }
            switch (btn.Name)
            {
                case "CombinationDetailPageNext":
                case "CombinationDetailPagePrev":
                    _ps = _page;
                    totalPageItems = MergeDishDetail(_dtDishDetail).Rows.Count;
                    pageSize = this.pageSize[0];
                    break;
            }
            if (btn.Name.EndsWith("Next"))//下一页   
            {
                if (_ps.PageEnd < totalPageItems)
                {
                    _ps.PageStart = _ps.PageEnd;
                    FillButton(tlp_Dish, "CombinationDetail", 1, MergeDishDetail(_dtDishDetail), pageBtnLocation, this.pageSize[0], colCount);
                }
            }
            else//上一页  
            {
                if (_ps.PageStart > 0)
                {
                    if (_ps.PageStart - pageSize + 1 <= 0)
                    {
                        _ps.PageStart = 0;
                    }
                    else
                    {
                        _ps.PageStart = _ps.PageStart - (pageSize - 2);
                    }
                    FillButton(tlp_Dish, "CombinationDetail", 1, MergeDishDetail(_dtDishDetail), pageBtnLocation, this.pageSize[0], colCount);
                }
            }
        }

        /// <summary>
        /// Returns a new table, ordered by ModuleSequence then PartSequence, with one row per ID,
        /// NewPartId and DishCombinationId. DishNum is the first copy's DishNum plus one for each
        /// further copy, so three copies at 1 give 3. The source table is not changed.
        /// </summary>
        private DataTable MergeDishDetail(DataTable dtMergeDetail)
        {
            var dt = dtMergeDetail.Clone();
            var drs = dtMergeDetail.Select("", "ModuleSequence asc,PartSequence asc");
            for (var i = 0; i < drs.Length; i++)
            {
                var flag = false;
                for (var j = 0; j < dt.Rows.Count; j++)
                {
                    if (Common.Common.ToInt32(drs[i]["ID"]) == Common.Common.ToInt32(dt.Rows[j]["ID"]) && Common.Common.ToInt32(drs[i]["NewPartId"]) == Common.Common.ToInt32(dt.Rows[j]["NewPartId"]) && Common.Common.ToInt32(drs[i]["DishCombinationId"]) == Common.Common.ToInt32(dt.Rows[j]["DishCombinationId"]))
                    {
                        flag = true;
                        dt.Rows[j]["DishNum"] = Common.Common.ToInt32(dt.Rows[j]["DishNum"]) + 1;
                        break;
                    }
                }
                if (!flag)
                {
                    dt.Rows.Add(drs[i].ItemArray);
                }
            }
            return dt;
        }

        /// <summary>
        /// Only type 5 gets a click handler (BtPageClick), and it builds a 120x55 button.
        /// </summary>
        private Button BuildBt(string btName, string btText, int btType)
        {
            EventHandler clickEvent = null;

            switch (btType)
            {
                case 5:
                    clickEvent = BtPageClick;
                    break;
            }
            return Common.Common.BuildButton(btName, btText, 120, 55, Color.DarkSlateBlue, Color.Gold, new Padding(0),
                (clickEvent));
        }


        #endregion

        #region 拖动显示
        /// <summary>
        /// Y position of the last mouse press on the part list, read on release.
        /// </summary>
        int mouseDownY;
        private void fl_CombinationDish_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownY = e.Location.Y;
        }

        /// <summary>
        /// Scrolls one step per pixel dragged. Dragging down from 100 to 160 sends 60 steps in
        /// direction 0, as Up does; dragging up sends direction 1.
        /// </summary>
        private void fl_CombinationDish_MouseUp(object sender, MouseEventArgs e)
        {
            var mouseUpY = e.Location.Y;
            if (mouseUpY > mouseDownY)
            {
                for (var i = 0; i < mouseUpY - mouseDownY; i++)
                {
                    Common.Common.PageChange(fl_CombinationDish.Handle, 0);
                }
            }
            else
            {
                for (var i = 0; i < mouseDownY - mouseUpY; i++)
                {
                    Common.Common.PageChange(fl_CombinationDish.Handle, 1);
                }
            }
        }
        #endregion
    }
}
