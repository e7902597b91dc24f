/*
 * Builds a deli item at a station: the operator picks a size, a set type, extra toppings and
 * comments, sees the running price and calories, and submits it to be printed. The button panels
 * are filled from cached tables in Bean.LocalBean. Clicks add or remove rows in _dtSelectTopping
 * and _dtSelectComment, the two list views are redrawn from those tables, and CountPrice
 * recomputes the totals. CountPrice maintains _isDefault and _isChange. On Submit these flags
 * decide whether to print the type's default item, save a new record, or reprint the last saved
 * _deliId. InitSize reads the current type's rows from _dtDefaultPrice, so that table must be
 * loaded before any size is applied.
 */
namespace DeliStation.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Dal = Epos.DAL;
    using Bean = Epos.DAL.Bean;
    using Common = Epos.DAL.Common.Common;
    using Biz = Epos.DAL.Biz;
    using Color = System.Drawing.Color;
    using Print = Epos.DAL.Print.PrintDeliDao;

    /// <summary>
    /// 编辑披萨对话框。
    /// </summary>
    public partial class DeliForm:Form
    {
        /// <summary>
        /// 价格数组：0-总价，1-披萨基础价，2-额外加料费用，3-备注附加费。
        /// </summary>
        private readonly decimal[] _price = new decimal[4];

        /// <summary>
        /// 各种加料卡路里记录表。
        /// </summary>
        private readonly DataTable _dtSelectTopping = new DataTable();

        /// <summary>
        /// 各种备注卡路里记录表。
        /// </summary>
        private readonly DataTable _dtSelectComment = new DataTable();

        /// <summary>
        /// 加料卡路里总和。
        /// </summary>
        private int _toppingCalorie;

        /// <summary>
        /// 备注卡路里总和。
        /// </summary>
        private int _commentCalorie;

        /// <summary>
        /// 热量转换系数。
        /// </summary>
        private float _calorieFactor;

        /// <summary>
        /// 本披萨的总热量。
        /// </summary>
        private int _calorie;

        /// <summary>
        /// 特定披萨默认价格表。
        /// </summary>
        private DataTable _dtDefaultPrice = new DataTable();

        /// <summary>
        /// 调价方案表。
        /// </summary>
        private DataTable _dtPricePlan = new DataTable();

        /// <summary>
        /// 该分店披萨默认价格。
        /// </summary>
        private decimal _defaultPrice;

        /// <summary>
        /// 增值税率。
        /// </summary>
        private decimal _vatRate;

        /// <summary>
        /// Dish ID taken from the default-price row that matches the current type and size. It is
        /// passed as the first argument to SaveDeli.
        /// </summary>
        private int _dishId;

        /// <summary>
        /// 该尺寸披萨最大加料数。
        /// </summary>
        private int _maxTopping;

        /// <summary>
        /// 额外加料统计。
        /// </summary>
        private int _toppingNum;

        /// <summary>
        /// 含有加料数。
        /// </summary>
        private int _defautToppingNum;

        /// <summary>
        /// 所要打印的披萨的大小ID。
        /// </summary>
        private int _sizeId = 1;

        /// <summary>
        /// 披萨类型ID，也是披萨ID。
        /// </summary>
        private int _pizzaTypeId = 1;

        /// <summary>
        /// Prefix for the next topping's name: "", "More " or "Less ", set by the More and Less
        /// buttons. Every successful topping add and every topping removal resets it to "", so a
        /// prefix applies to only one topping.
        /// </summary>
        private string _toppingPre = "";

        /// <summary>
        /// 披萨大小英文信息。
        /// </summary>
        /// <remarks>作为打印信息之用。</remarks>
        private string _sizeName = "";

        /// <summary>
        /// 披萨类型英文信息。
        /// </summary>
        /// <remarks>作为打印信息之用。</remarks>
        private string _pizzaTypeName = "";

        /// <summary>
        /// 每种披萨类型列表的当前起始点。
        /// </summary>
        private readonly int[] _pageStart = new int[5];

        /// <summary>
        /// 每种披萨类型列表的最大个数。
        /// </summary>
        private readonly int[] _pageSize = {12,12,12,16,30};

        /// <summary>
        /// 披萨设置是否被修改。
        /// </summary>
        /// <remarks>如果修改过设置，则打印时将产生新的披萨记录。</remarks>
        private bool _isChange;

        /// <summary>
        /// 当前披萨设定值是否为默认值。
        /// </summary>
        private bool _isDefault;

        /// <summary>
        /// ID returned by the last SaveDeli call. Submit reprints it without saving again while
        /// nothing has changed. A value of 0 makes Submit do nothing.
        /// </summary>
        private int _deliId;

        /// <summary>
        /// Created once in the constructor with a reference to this form, and reused by every Load
        /// History click.
        /// </summary>
        private readonly HistoryDeliForm _hdf;

        /// <summary>
        /// Printer settings dialog, created once and shown both from the hidden Set Printer button
        /// and from DeliFormShown when no printer name is set.
        /// </summary>
        private readonly SetPrinterForm _spf;

        /// <summary>
        /// 初始化Deli Form
        /// </summary>
        public DeliForm()
            {
                // Created before InitializeComponent so it already exists when DeliFormShown may
                // need to show it.
                _spf = new SetPrinterForm();
                InitializeComponent();
                // Must come after InitializeComponent, because InitDeli fills the designer's flow
                // panels and reads the size buttons in gbSize.
                InitDeli();
                // Disposing the form also disposes the DataTables it holds, through
                // EditPizzaFormDisposed.
                Disposed += EditPizzaFormDisposed;
                _hdf = new HistoryDeliForm(this);
            }

        /// <summary>
        /// 清除所有数据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditPizzaFormDisposed(object sender, EventArgs e)
            {
                // The two readonly tables are assigned at construction. _dtDefaultPrice and
                // _dtPricePlan are replaced by Biz results, so they are checked before disposal.
                if (_dtDefaultPrice != null)
                {
                    _dtDefaultPrice.Dispose();
                }
                if (_dtSelectTopping != null)
                {
                    _dtSelectTopping.Dispose();
                }
                if (_dtSelectComment != null)
                {
                    _dtSelectComment.Dispose();
                }
                if (_dtPricePlan != null)
                {
                    _dtPricePlan.Dispose();
                }
            }

        /// <summary>
        /// 初始化披萨制作表单。
        /// </summary>
        private void InitDeli()
            {
                // The shared caches in LocalBean are loaded only when empty, so later instances of
                // the form reuse data that is already loaded instead of querying again.
                if (Bean.LocalBean.DtPizzaSize.Rows.Count == 0)
                {
                    Bean.LocalBean.DtPizzaSize = Biz.PizzaBiz.GetPizzaSize();
                }
                if (Bean.LocalBean.DsPizzaConfig == null || Bean.LocalBean.DsPizzaConfig.Tables.Count == 0)
                {
                    Bean.LocalBean.DsPizzaConfig = Biz.PizzaBiz.GetPizzaConfig();
                }
                if (Bean.LocalBean.DtComment == null || Bean.LocalBean.DtComment.Rows.Count == 0)
                {
                    Bean.LocalBean.DtComment = Biz.PizzaBiz.GetComment();
                }

                // This is only a starting limit. InitSize calls RebulidTopping, which replaces it
                // with the selected size's ToppingLimit whenever that size row is found.
                _maxTopping = Convert.ToInt32(Bean.LocalBean.Gc(23, "IntFlag"));

                //初始化加料选择表。
                if (_dtSelectTopping.Columns.Count == 0)
                {
                    // The Columns.Count guard makes sure the schema is added only once. The column
                    // names match the fields read by InitListView and passed to SaveDeli.
                    _dtSelectTopping.Columns.Add("ToppingID", Type.GetType("System.Int32"));
                    _dtSelectTopping.Columns.Add("ToppingName", Type.GetType("System.String"));
                }

                //初始化备注选择表。
                if (_dtSelectComment.Columns.Count == 0)
                {
                    // IsDefault marks comments that come with the chosen type. GetCommentPrice
                    // skips those rows, so only comments added by hand are charged.
                    _dtSelectComment.Columns.Add("CommentID", Type.GetType("System.Int32"));
                    _dtSelectComment.Columns.Add("CommentName", Type.GetType("System.String"));
                    _dtSelectComment.Columns.Add("Price", Type.GetType("System.Decimal"));
                    _dtSelectComment.Columns.Add("Calorie", Type.GetType("System.Int32"));
                    _dtSelectComment.Columns.Add("IsDefault", Type.GetType("System.Boolean"));
                }


                //初始化披萨大小
                InitPizzaSize();

                //初始化类型列表。
                FillButton(3);

                //填充加料列表。
                FillButton(4);
                // Loads the prices for the starting type (_pizzaTypeId = 1) before InitSize, which
                // looks up the current size's row in this table.
                _dtDefaultPrice = Biz.DeliBiz.GetDefaultPrice(_pizzaTypeId);
                // isNew is true here because _sizeId already equals 1. Without it the same-size
                // early return in InitSize would skip the first setup of prices, comments and
                // limits.
                InitSize("btnSize" + _sizeId, true);
            }

        /// <summary>
        /// 初始化披萨尺寸选择按钮。
        /// </summary>
        private void InitPizzaSize()
        {
            // The size buttons are named "btnSize" followed by their size ID. Any control whose
            // name is no longer than the 7-character prefix is skipped.
            foreach (Control btn in gbSize.Controls)
            {
                if (btn.Name.Length <= 7)
                {
                    continue;
                }
                // Removing the first 7 characters leaves the ID, for example "btnSize3" becomes
                // "3", which is matched against the ID column of DtPizzaSize.
                DataRow[] dr = Bean.LocalBean.DtPizzaSize.Select("ID = " + btn.Name.Remove(0, 7));
                if (dr.Length > 0)
                {
                    btn.Text = dr[0]["Size"] + " ";
                }
                else
                {
                    // A button whose ID has no row in DtPizzaSize is hidden, so only configured
                    // sizes can be chosen.
                    btn.Visible = false;
                }
            }
        }

        /// <summary>
        /// 当按下类型按钮时将改变默认价格。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtTypeClick(object sender, EventArgs e)
        {
            int id;
            // Type buttons are named with their type ID by FillButton. A name that does not parse
            // as an integer ends the click without changing anything.
            if (!int.TryParse(((Button)sender).Name, out id))
            {
                return;
            }
            _pizzaTypeId = id;
            _pizzaTypeName = ((Button)sender).Text;
            // Switching type discards every topping and comment chosen so far. The type's own set
            // is then loaded in their place.
            _dtSelectTopping.Rows.Clear();
            _dtSelectComment.Rows.Clear();
            _dtDefaultPrice = Biz.DeliBiz.GetDefaultPrice(id);
            // The current size is kept. The dish ID, VAT rate and topping price plan come from the
            // new type's row for that size. If there is no such row, the previous values stay.
            DataRow[] drp = _dtDefaultPrice.Select("PizzaSizeID=" + _sizeId);
            if (drp.Length > 0)
            {
                _dishId = Convert.ToInt32(drp[0]["ID"]);
                _vatRate = Convert.ToDecimal(drp[0]["Vat"]);
                _dtPricePlan = Biz.PizzaBiz.GetToppingPricePlan(Convert.ToInt32(drp[0]["PricePlan"]), _sizeId);
            }
            using (DataSet ds = Biz.PizzaBiz.GetPizzaTypeSet(id))
            {
                // The data set is expected to hold two tables: the type's toppings first and its
                // comments second. With any other count nothing is loaded and the price labels are
                // not refreshed.
                if (ds.Tables.Count == 2)
                {
                    _defautToppingNum = 0;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Stops at the size's topping limit. Once _dtSelectTopping is full,
                        // CheckNum shows its over-limit dialog and the remaining default toppings
                        // are dropped.
                        if (!CheckNum())
                        {
                            break;
                        }
                        DataRow row = _dtSelectTopping.NewRow();
                        row["ToppingID"] = dr["ID"];
                        row["ToppingName"] = dr["Name"];
                        _dtSelectTopping.Rows.Add(row);
                        // Toppings whose name ends in "! free" (compared in lower case) are not
                        // counted as default toppings. GetToppingNum also leaves them out of the
                        // chargeable count, so the two counts stay consistent.
                        if (!dr["Name"].ToString().ToLower().EndsWith("! free"))
                        {
                            _defautToppingNum++;
                        }
                    }
                    InitListView();
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        DataRow row = _dtSelectComment.NewRow();
                        row["CommentID"] = dr["ID"];
                        row["CommentName"] = dr["Name"];
                        row["Price"] = dr["Price"];
                        row["Calorie"] = dr["Calorie"];
                        // Marked as default so GetCommentPrice leaves their price out of the
                        // total.
                        row["IsDefault"] = true;
                        _dtSelectComment.Rows.Add(row);
                    }
                    InitListViewComment();
                    // Passing true sets the displayed price to the type's default price for the
                    // size, without topping or comment extras, and leaves _isChange unchanged.
                    CountPrice(true);
                }
            }
            foreach (Control btn in flowLayoutPanel_Type.Controls)
            {
                // Green buttons are the page buttons, which keep their colour. Every other type
                // button except the current one is reset before the pressed one turns red.
                if (btn.Name != _pizzaTypeId.ToString() && btn.BackColor != Color.Green)
                {
                    btn.BackColor = Color.DarkSlateBlue;
                }
            }
            ((Button)sender).BackColor = Color.Red;
            // Set again after CountPrice(true), so a type chosen without further edits prints as a
            // default item on Submit.
            _isDefault = true;
        }

        /// <summary>
        /// 当按下类型页翻按钮时将重新填吧类型按钮。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtPageClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int btnKey;
            // Page buttons are named with the panel key followed by 'P' or 'N', for example "3N"
            // is the next page of types. The key indexes _pageStart and _pageSize.
            if (!int.TryParse(btn.Name.Substring(0, 1), out btnKey))
            {
                return;
            }
            if (btn.Name[1].Equals('P'))
            {
                // The first page has no Prev button, so it shows one more item than the later
                // pages. With the type page size of 16, pages start at 0, 15, 29 and 43. Prev from
                // 29 is above 15, so it subtracts 14 and gives 15. From 15 it subtracts 15 and
                // gives 0.
                _pageStart[btnKey] -= _pageStart[btnKey] > _pageSize[btnKey] - 1 ? _pageSize[btnKey] - 2 : _pageSize[btnKey] - 1;
                if (_pageStart[btnKey] < 0)
                {
                    _pageStart[btnKey] = 0;
                }
            }
            else if (btn.Name[1].Equals('N'))
            {
                // Next from the first page moves by size − 1, because only the Next button used a
                // slot there. From a later page it moves by size − 2, because Prev and Next both
                // used a slot. For size 16: 0 → 15 → 29.
                _pageStart[btnKey] += _pageStart[btnKey] > 0 ? _pageSize[btnKey] - 2 : _pageSize[btnKey] - 1;
            }
            FillButton(btnKey);
        }
        /// <summary>
        /// Same paging steps as BtPageClick, keyed to slot 0 of _pageStart and _pageSize, whose
        /// buttons are named "0P" and "0N". It then rebuilds the comment panel instead of a type or
        /// topping panel.
        /// </summary>
        private void BtCommentPageClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int btnKey;
            if (!int.TryParse(btn.Name.Substring(0, 1), out btnKey))
            {
                return;
            }
            if (btn.Name[1].Equals('P'))
            {
                _pageStart[btnKey] -= _pageStart[btnKey] > _pageSize[btnKey] - 1 ? _pageSize[btnKey] - 2 : _pageSize[btnKey] - 1;
                if (_pageStart[btnKey] < 0)
                {
                    _pageStart[btnKey] = 0;
                }
            }
            else if (btn.Name[1].Equals('N'))
            {
                _pageStart[btnKey] += _pageStart[btnKey] > 0 ? _pageSize[btnKey] - 2 : _pageSize[btnKey] - 1;
            }
            FillCommentButton();
        }
        
        /// <summary>
        /// 当按下加料按钮时将增加加料。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
    private void BtToppingClick(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // Topping buttons are named with the topping ID. The button text is stored as the row's
        // name together with the current More or Less prefix.
        if (AddTopping(int.Parse(btn.Name), btn.Text))
        {
            InitListView();
            // After a successful add the More and Less toggles are cleared, so the prefix does not
            // carry over to the next topping.
            btnMore.BackColor = Color.DarkSlateBlue;
            btnLess.BackColor = Color.DarkSlateBlue;
            _toppingPre = "";
            CountPrice();
        }
    }

    private void BtCommentClick(object sender, EventArgs e)
    {

        // Comment buttons are ComboButtons. BId holds the comment ID and TopText holds the
        // displayed name.
        EposControl.ComboButton btn = (EposControl.ComboButton)sender;
        if (AddComment(btn.BId, btn.TopText))
        {
            InitListViewComment();
            CountPrice();
        }
    }
        
        /// <summary>
        /// 当按下尺寸按钮时将按钮改变。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSizeClick(object sender, EventArgs e)
        {
            // The button name carries the size ID. InitSize returns straight away if that size is
            // already selected.
            InitSize(((Button)sender).Name);
        }

        /// <summary>
        /// 切换加料前缀为More。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMoreClick(object sender, EventArgs e)
        {
            // More and Less act as a two-way toggle where red marks the active one. Pressing the
            // active button clears the prefix, and pressing the other switches it over.
            if (btnMore.BackColor == Color.Red)
            {
                btnMore.BackColor = Color.DarkSlateBlue;
                _toppingPre = "";
            }
            else
            {
                btnLess.BackColor = Color.DarkSlateBlue;
                btnMore.BackColor = Color.Red;
                _toppingPre = "More ";
            }
        }

        private void BtnLessClick(object sender, EventArgs e)
        {
            if (btnLess.BackColor == Color.Red)
            {
                btnLess.BackColor = Color.DarkSlateBlue;
                _toppingPre = "";
            }
            else
            {
                btnMore.BackColor = Color.DarkSlateBlue;
                btnLess.BackColor = Color.Red;
                _toppingPre = "Less ";
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 当按下Submit按钮时根据条件选择打印默认披萨或修改过的披萨
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void BtnConfirmClick(object sender, EventArgs e)
        {
            // _isDefault is true only after a type was chosen and nothing was edited afterwards.
            // In that case the stock item for the type and size is printed directly, with no new
            // record saved.
            if (_isDefault)
            {
                if(!Print.PrintDefaultDeli(_pizzaTypeId, _sizeId))
                {
                    MessageBox.Show("Barcode is empty, unable to print!");
                }
            }
            else
            {
                if (_isChange)
                {
                    // A new record is saved only when something changed since the last save. The
                    // VAT amount is the total price times _vatRate, for example 10.00 × 0.2 =
                    // 2.00.
                    _deliId = Biz.DeliBiz.SaveDeli(_dishId, _sizeName + _pizzaTypeName, _price[0], _price[0] * _vatRate, _sizeId, _pizzaTypeId,
                                                _dtSelectTopping, _price[2], _calorie, _dtSelectComment);
                }
                // Cleared after the save, so pressing Submit again without any edit reprints the
                // saved _deliId instead of creating a duplicate record.
                _isChange = false;
                if (_deliId == 0)
                {
                    return;
                }
                PrintDeli(_deliId);
            }
        }

        /// <summary>
        /// 当选择去经删除加料。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView1Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            // The second sub-item holds the row's index in _dtSelectTopping, written by
            // InitListView in a column of width 0. The click removes by position, not by topping
            // ID.
            if (!DeleteTopping(int.Parse(listView1.SelectedItems[0].SubItems[1].Text)))
            {
                return;
            }
            InitListView();
            btnLess.BackColor = btnMore.BackColor = Color.DarkSlateBlue;
            _toppingPre = "";
            CountPrice();
        }

        private void ListView2Click(object sender, EventArgs e)
        {
            if (listView2.SelectedIndices.Count == 0)
            {
                return;
            }
            // The fourth sub-item holds the row index written by InitListViewComment. The list
            // view has only three columns, so this value is not displayed.
            if (!DeleteComment(int.Parse(listView2.SelectedItems[0].SubItems[3].Text)))
            {
                return;
            }
            InitListViewComment();
            CountPrice();
        }

        /// <summary>
        /// 打开打印机设置窗口。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtPrintClick(object sender, EventArgs e)
        {
            _spf.ShowDialog();
        }

        /// <summary>
        /// 当按下披萨要求时将清除相关设定。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtClearClick(object sender, EventArgs e)
        {
            // Goes back to the starting type and size. It then rebuilds the lists and re-applies
            // size 1 with isNew, so the price is recalculated the same way as at startup.
            _pizzaTypeId = _sizeId = 1;
            _dtDefaultPrice = Biz.DeliBiz.GetDefaultPrice(_pizzaTypeId);
            _defautToppingNum = 0;
            _dtSelectTopping.Rows.Clear();
            _dtSelectComment.Rows.Clear();
            InitListView();
            InitListViewComment();
            // InitSize ends with CountPrice(), which marks the item as changed and not default. A
            // Submit after Clear therefore saves a new record.
            InitSize("btnSize" + _sizeId, true);
        }

        /// <summary>
        /// 当按下Load History按钮时将打开History窗口会根据History选择重新初始化披萨
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtHistoryClick(object sender, EventArgs e)
        {
            // Init runs before each ShowDialog because the same history form instance is reused
            // for every click.
            _hdf.Init();
            _hdf.ShowDialog();
        }

        #region Topping and comment
        /// <summary>
        /// 验证加料列表是否已满。
        /// </summary>
        /// <returns>如果加料列表已满则为假反之为真。</returns>
        private bool CheckNum()
        {
            // Checks whether one more row would go over the limit. For example, with _maxTopping 5
            // and 5 rows, 6 > 5, so the over-limit dialog is shown and false is returned.
            if (_dtSelectTopping.Rows.Count + 1 > _maxTopping)
            {
                using (Epos_old.Forms.ConfirmForm confirmForm = new Epos_old.Forms.ConfirmForm("OverLimitMessage", 1))
                {
                    confirmForm.ShowDialog();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 增加加料。
        /// </summary>
        /// <param name="toppingId">加料ID。</param>
        /// <param name="toppingName">加料中英文名称。</param>
        /// <returns>是否增加成功。</returns>
        private bool AddTopping(int toppingId, string toppingName)
        {
            if (!CheckNum())
            {
                return false;
            }
            // The row is added only after CheckNum passes. The prefix is stored as part of the
            // name, so "More " toppings also count as chargeable extras.
            DataRow dr = _dtSelectTopping.NewRow();
            dr["ToppingID"] = toppingId;
            dr["ToppingName"] = _toppingPre + toppingName;
            _dtSelectTopping.Rows.Add(dr);
            return true;
        }

        /// <summary>
        /// 删除加料。
        /// </summary>
        /// <param name="toppingId">加料ID。</param>
        /// <returns>是否删除成功。</returns>
        private bool DeleteTopping(int toppingId)
        {
            // toppingId is a row index. Any index at or beyond the row count is refused and
            // nothing is removed. _defautToppingNum is not lowered, so if a default topping is
            // removed, the first replacement topping stays free.
            if(_dtSelectTopping.Rows.Count <= toppingId)
            {
                return false;
            }
            _dtSelectTopping.Rows.RemoveAt(toppingId);
            return true;
        }

        /// <summary>
        /// 增加备注。
        /// </summary>
        /// <param name="commentId">备注ID。</param>
        /// <param name="commentName">备注中英文名称。</param>
        /// <returns>是否增加成功。</returns>
        private bool AddComment(int commentId, string commentName)
        {
            DataRow dr = _dtSelectComment.NewRow();
            dr["CommentID"] = commentId;
            dr["CommentName"] = commentName;
            // The comment ID must exist in DtComment. If no row matches, foundRows[0] throws.
            // Price and calorie are copied from that row at the time the comment is added.
            DataRow[] foundRows = Bean.LocalBean.DtComment.Select(string.Format("ID={0}",commentId));
            dr["Price"] = foundRows[0]["Price"];
            dr["Calorie"] = foundRows[0]["Calorie"];
            // Comments added by hand are not default, so GetCommentPrice includes their price.
            dr["IsDefault"] = false;
            _dtSelectComment.Rows.Add(dr);
            return true;
        }

        /// <summary>
        /// 删除备注。
        /// </summary>
        /// <param name="commentId">备注序号。</param>
        /// <returns>是否删除成功。</returns>
        private bool DeleteComment(int commentId)
        {
            if (_dtSelectComment.Rows.Count <= commentId)
            {
                return false;
            }
            _dtSelectComment.Rows.RemoveAt(commentId);
            return true;
        }
        #endregion

        /// <summary>
        /// 根据尺寸重设价格、默认披萨、加料、备注。
        /// </summary>
        /// <param name="sizeBtnName">尺寸按钮名称。</param>
        /// <param name="isNew">是否为初始化。</param>
        private void InitSize(string sizeBtnName, bool isNew = false)
        {
            // Reads a single character after "btnSize", so only size IDs 1 to 9 can be selected
            // this way.
            int sizeId = int.Parse(sizeBtnName.Substring(7, 1));
            if (_sizeId == sizeId && !isNew)
            {
                return;
            }
            _sizeId = sizeId;
            // If the type has no price row for this size, the previous price, VAT rate, dish ID
            // and price plan stay in effect.
            DataRow[] drp = _dtDefaultPrice.Select("PizzaSizeID=" + _sizeId);
            if (drp.Length > 0)
            {
                _defaultPrice = Convert.ToDecimal(drp[0]["Price"]);
                _vatRate = Convert.ToDecimal(drp[0]["Vat"]);
                _dishId = Convert.ToInt32(drp[0]["ID"]);
                _dtPricePlan = Biz.PizzaBiz.GetToppingPricePlan(Convert.ToInt32(drp[0]["PricePlan"]),_sizeId);
            }
            // The comment panel is rebuilt on every size change.
            FillCommentButton();
            // Applies the new size's topping limit and trims toppings beyond it before prices are
            // counted.
            RebulidTopping();
            SetBtnColor(5, sizeBtnName);
            drp = Bean.LocalBean.DtPizzaSize.Select("ID=" + sizeId);
            _sizeName = drp[0]["Size"] + " ";
            // Falls back to a factor of 1 when CalorieFactor is null. CountPrice multiplies the
            // combined topping and comment calories by this factor.
            _calorieFactor = (drp.Length > 0) ? (drp[0]["CalorieFactor"].Equals(DBNull.Value) ? 1 : Convert.ToSingle(drp[0]["CalorieFactor"])) : 1;
            // Called without true, so any size change sets _isChange and clears _isDefault.
            CountPrice();
        }

        /// <summary>
        /// 根据尺寸重设加料。
        /// </summary>
        private void RebulidTopping()
        {
            // Matches the size row by ID, given here as a quoted value in the filter.
            DataRow[] dr = Bean.LocalBean.DtPizzaSize.Select(string.Format("ID = '{0}'", _sizeId));
            if (dr.Length > 0)
            {
                _maxTopping = Convert.ToInt32(dr[0]["ToppingLimit"]);
                if (_dtSelectTopping.Rows.Count > Convert.ToDecimal(_maxTopping))
                {
                    // Removes rows from the end down to the limit. For example, with 7 rows and a
                    // limit of 5, indices 6 and 5 are removed, leaving the first 5 in the order
                    // they were added.
                    for (int i = _dtSelectTopping.Rows.Count - 1; i >= _maxTopping; i--)
                    {
                        _dtSelectTopping.Rows.RemoveAt(i);
                    }
                    InitListView();
                }
            }
        }

        /// <summary>
        /// 打印披萨。
        /// </summary>
        /// <param name="deliId">披萨号。</param>
        internal void PrintDeli(int deliId)
        {
            // Internal, so other types in the assembly can print a saved item by its ID.
            Print.PrintSelectDeli(deliId);
        }

        /// <summary>
        /// 填充备注按钮
        /// </summary>
        private void FillCommentButton()
        {
            using (DataTable dt = Bean.LocalBean.DtComment)
            {
                // The comment panel has 24 slots. Prev uses one when the page does not start at 0,
                // and Next uses one when more rows remain after this page.
                int bCount = 24;
                int bStart = _pageStart[0];
                Control fl = flowLayoutPanel_Comment;
                if (fl != null)
                {
                    Common.ControlClear(fl.Controls, true);
                    bool haveUp = false;
                    if (bStart > 0)
                    {
                        haveUp = true;
                        bCount--;
                    }
                    bool haveDown = false;
                    // This test uses bCount after the Prev slot has been taken off. For example,
                    // with 30 comments starting at 0, 0 + 24 < 30, so Next is shown and 23
                    // comments are listed.
                    if (bStart + bCount < dt.Rows.Count)
                    {
                        haveDown = true;
                        bCount--;
                    }

                    if (haveUp)
                    {
                        fl.Controls.Add(Common.BuildButton(0 + "P", "Prev Page", 123, 56, Color.Green, Color.Gold,
                                                           new Padding(0), BtCommentPageClick));
                    }
                    for (int i = bStart; i < dt.Rows.Count && i < bStart + bCount; i++)
                    {
                        // CenterText shows the row's position in DtComment, and BrText shows the
                        // price with two decimals.
                        EposControl.ComboButton btn = new EposControl.ComboButton { CenterText = i.ToString(), TopText = dt.Rows[i]["Name"].ToString(), BrText = String.Format("{0:F2}", dt.Rows[i]["Price"]), View = true, Height = 60, Width = 123 };
                        btn.BId = Convert.ToInt32(dt.Rows[i]["ID"]);
                        // The first character of RGBString is dropped and "FF" is placed in front
                        // to make an opaque ARGB hex value. For example, "#00FF00" becomes
                        // FF00FF00, which is solid green.
                        btn.ButtonColor = Color.FromArgb(Convert.ToInt32("FF" + dt.Rows[i]["RGBString"].ToString().Remove(0, 1),16));
                        btn.MouseClick += BtCommentClick;
                        btn.Margin = new Padding(0);
                        fl.Controls.Add(btn);
                    }

                    if (haveDown)
                    {
                        fl.Controls.Add(Common.BuildButton(0 + "N", "Next Page", 123, 56, Color.Green, Color.Gold,
                                                           new Padding(0), BtCommentPageClick));
                    }
                }
            }
        }

        /// <summary>
        /// 根据数据集填充按钮。
        /// </summary>
        /// <param name="fillId">填充类型 0-尺寸 1-饼皮 2-？ 3-类型 4-加料。</param>
        private void FillButton(int fillId)
        {
            // Only keys 0 to 4 are accepted. Tables 3 and 4 are used as they are, while keys below
            // 3 go through BulidDt. Only keys 3 and 4 have a panel assigned, so other keys add no
            // buttons.
            if (fillId < 0 || fillId > 4)
            {
                return;
            }

            using (DataTable dt = fillId >= 3 ? Bean.LocalBean.DsPizzaConfig.Tables[fillId] : BulidDt(fillId))
            {
                // Page capacity comes from _pageSize: 16 for types and 30 for toppings. The Prev
                // and Next buttons each take one of those slots.
                int bCount = _pageSize[fillId];
                int bStart = _pageStart[fillId];
                int btnId = 0;
                Control fl = null;
                EventHandler eh = null;
                switch (fillId)
                {
                    case 3:
                        fl = flowLayoutPanel_Type;
                        // The current type ID is kept so its button can be drawn red. For toppings
                        // btnId stays 0, so no topping button starts highlighted.
                        btnId = _pizzaTypeId;
                        eh = BtTypeClick;
                        break;
                    case 4:
                        fl = flowLayoutPanel_Topping;
                        eh = BtToppingClick;
                        break;
                }
                if (fl != null)
                {
                    Common.ControlClear(fl.Controls, true);
                    bool haveUp = false;
                    if (bStart > 0)
                    {
                        haveUp = true;
                        bCount--;
                    }
                    bool haveDown = false;
                    if (bStart + bCount < dt.Rows.Count)
                    {
                        haveDown = true;
                        bCount--;
                    }

                    switch (fillId)
                    {
                        case 3:
                            if (haveUp)
                            {
                                fl.Controls.Add(Common.BuildButton(fillId + "P", "Prev Page", 99, 54, Color.Green, Color.Gold,
                                                                   new Padding(0), BtPageClick));
                            }
                            for (int i = bStart; i < dt.Rows.Count && i < bStart + bCount; i++)
                            {
                                // Each button's name is the row ID. BtTypeClick and BtToppingClick
                                // parse that name back into the ID.
                                fl.Controls.Add(Common.BuildButton(dt.Rows[i]["ID"].ToString(),
                                                                   dt.Rows[i]["Name"].ToString(),
                                                                   99,
                                                                   54,
                                                                   dt.Rows[i]["ID"].Equals(btnId)
                                                                       ? Color.Red
                                                                       : Color.DarkSlateBlue,
                                                                   Color.Gold,
                                                                   new Padding(0),
                                                                   eh));
                            }
                            if (haveDown)
                            {
                                fl.Controls.Add(Common.BuildButton(fillId + "N", "Next Page", 99, 54, Color.Green, Color.Gold,
                                                                   new Padding(0), BtPageClick));
                            }
                            break;
                        case 4:
                            if (haveUp)
                            {
                                fl.Controls.Add(Common.BuildButton(fillId + "P", "Prev Page", 99, 60, Color.Green, Color.Gold,
                                                                   new Padding(0), BtPageClick));
                            }
                            for (int i = bStart; i < dt.Rows.Count && i < bStart + bCount; i++)
                            {
                                // Topping buttons are 60 pixels high, compared with 54 for type
                                // buttons, but otherwise follow the same layout.
                                fl.Controls.Add(Common.BuildButton(dt.Rows[i]["ID"].ToString(),
                                                                   dt.Rows[i]["Name"].ToString(),
                                                                   99,
                                                                   60,
                                                                   dt.Rows[i]["ID"].Equals(btnId)
                                                                       ? Color.Red
                                                                       : Color.DarkSlateBlue,
                                                                   Color.Gold,
                                                                   new Padding(0),
                                                                   eh));
                            }
                            if (haveDown)
                            {
                                fl.Controls.Add(Common.BuildButton(fillId + "N", "Next Page", 99, 60, Color.Green, Color.Gold,
                                                                   new Padding(0), BtPageClick));
                            }
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// 构建加料按钮价格。
        /// </summary>
        /// <param name="fillId">填充类型 0-尺寸 1-饼皮 2-？ 3-类型 4-加料。</param>
        private DataTable BulidDt(int fillId)
        {
            // Works on a copy so the cached configuration table is not changed. Table fillId + 5
            // holds the prices for each size for table fillId.
            using (DataTable dtTemp = Bean.LocalBean.DsPizzaConfig.Tables[fillId].Copy())
            {
                // Walks backwards so RemoveAt does not shift rows that have not been visited yet.
                for (int i = dtTemp.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow[] dr = Bean.LocalBean.DsPizzaConfig.Tables[fillId + 5]
                        .Select(string.Format("PizzaSizeID={0} AND ID={1}", _sizeId, dtTemp.Rows[i]["ID"]));
                    if (dr.Length > 0)
                    {
                        string p = string.Format("\n{0:F2}", dr[0]["NormalPrice"]);
                        // A non-zero price is added on a new line under the name, for example
                        // "Ham\n1.50". A price of zero leaves the name unchanged.
                        dtTemp.Rows[i]["Name"] = p.Equals("\n0.00")
                                                     ? dtTemp.Rows[i]["Name"].ToString()
                                                     : dtTemp.Rows[i]["Name"] + p;
                    }
                    else
                    {
                        // Rows with no price for the current size are removed, so they get no
                        // button.
                        dtTemp.Rows.RemoveAt(i);
                    }
                }
                return dtTemp;
            }
        }

        /// <summary>
        /// 根据按下的按钮设定其附件按钮的颜色。
        /// </summary>
        /// <param name="panelId">面板ID</param>
        /// <param name="buttonName"></param>
        private void SetBtnColor(int panelId, string buttonName)
        {
            // Only panel 4, the toppings, is handled. Any other panel ID leaves all colours
            // unchanged. Green page buttons are never recoloured.
            switch (panelId)
            {
                case 4:
                    foreach (Control btn in flowLayoutPanel_Topping.Controls)
                    {
                        if (btn.Name.Equals(buttonName) && !btn.BackColor.Equals(Color.Green))
                        {
                            btn.BackColor = Color.Red;
                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 根据额外加料数量和选择加料初始化加料选择显示表。
        /// </summary>
        private void InitListView()
        {
            // Rebuilds the list from scratch and recomputes the topping calorie total, so it must
            // be called after every change to _dtSelectTopping.
            listView1.Items.Clear();
            _toppingCalorie = 0;
            for (int i = 0; i < _dtSelectTopping.Rows.Count; i++)
            {
                ListViewItem lvi = new ListViewItem(_dtSelectTopping.Rows[i]["ToppingName"].ToString());
                // The row index is stored in a hidden sub-item, so ListView1Click can find which
                // row to delete.
                lvi.SubItems.Add(i.ToString());
                listView1.Items.Add(lvi);
                DataRow[] drt = Bean.LocalBean.DsPizzaConfig.Tables[4].Select("ID=" + _dtSelectTopping.Rows[i]["ToppingID"]);
                if (drt.Length > 0)
                {
                    // Calories come from the topping configuration table (table 4), looked up by
                    // ID. A null calorie counts as 0, and a topping with no config row adds
                    // nothing.
                    _toppingCalorie += drt[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drt[0]["Calorie"]);
                }
            }
        }

        /// <summary>
        /// 根据选择备注初始化备注选择显示表。
        /// </summary>
        private void InitListViewComment()
        {
            listView2.Items.Clear();
            _commentCalorie = 0;
            for (int i = 0; i < _dtSelectComment.Rows.Count; i++)
            {
                ListViewItem lvi = new ListViewItem(_dtSelectComment.Rows[i]["CommentName"].ToString());
                lvi.SubItems.Add(String.Format("{0:F2}", _dtSelectComment.Rows[i]["Price"]));
                lvi.SubItems.Add(_dtSelectComment.Rows[i]["Calorie"].ToString());
                // The hidden fourth sub-item holds the row index that ListView2Click reads.
                lvi.SubItems.Add(i.ToString());
                listView2.Items.Add(lvi);
                // The calorie total is summed from DtComment by comment ID, not from the Calorie
                // column stored in the selection row.
                DataRow[] drt = Bean.LocalBean.DtComment.Select("ID=" + _dtSelectComment.Rows[i]["CommentID"]);
                if (drt.Length > 0)
                {
                    _commentCalorie += drt[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drt[0]["Calorie"]);
                }
            }
        }

        /// <summary>
        /// 计算披萨价钱并显示。
        /// </summary>
        /// <param name="isDefaultType">是否为切换类型。</param>
        private void CountPrice(bool isDefaultType = false)
        {
            // Both helpers run first, so _price[2] and _price[3] are current before the total is
            // built.
            GetToppingPrice();
            GetCommentPrice();
            if (isDefaultType)
            {
                _isDefault = true;
                DataRow[] drp = _dtDefaultPrice.Select("PizzaSizeID=" + _sizeId);
                if (drp.Length > 0)
                {
                    _defaultPrice = Convert.ToDecimal(drp[0]["Price"]);
                    // A default item is priced at the type's base price for the size alone,
                    // without topping or comment extras.
                    _price[0] = _defaultPrice;
                    // Convert.ToInt32 rounds to the nearest integer. For example, (300 + 50) × 1.5
                    // = 525. In this branch the calorie value is updated only when a price row is
                    // found.
                    _calorie = Convert.ToInt32((_toppingCalorie + _commentCalorie) * _calorieFactor);
                }
            }
            else
            {
                // Total = base + extra toppings + added comments. For example, 8.00 + 2.50 + 0.50
                // = 11.00. Any edit that reaches here marks the item as changed and not default.
                _price[0] = _defaultPrice + _price[2] + _price[3];
                _calorie = Convert.ToInt32((_toppingCalorie + _commentCalorie) * _calorieFactor);
                _isChange = true;
                _isDefault = false;
            }
            lbPrice.Text = string.Format("Price : {0:F2}", _price[0]);
            lbCalorie.Text = string.Format("Calorie: {0}Kcal", _calorie);
        }
        
        /// <summary>
        /// 根据计算出的加料价钱。
        /// </summary>
        private void GetToppingPrice()
        {
            GetToppingNum();
            decimal toppingPrice = 0;
            // No price plan, an empty plan, or zero or fewer extra toppings means no topping
            // charge. A negative count happens when default toppings were removed.
            if(_dtPricePlan == null || _dtPricePlan.Rows.Count==0 || _toppingNum <= 0)
            {
                toppingPrice = 0;
            }
            else if (_dtPricePlan.Rows.Count == 1)
            {
                // With a single plan row, the charge is a flat price per extra topping. For
                // example, 3 × 1.20 = 3.60.
                toppingPrice = _toppingNum*Convert.ToDecimal(_dtPricePlan.Rows[0]["Price"]);
            }
            else
            {
                for (int i = 1; i < _dtPricePlan.Rows.Count; i++)
                {                    
                        // With several rows, EndRange values give upper limits and each row's
                        // Price is the total for its range. For example, with rows (1, 1.00), (3,
                        // 2.50), (5, 4.00), 2 extras fall in the range 1 to 3 and cost 2.50.
                        if (_toppingNum > Convert.ToDecimal(_dtPricePlan.Rows[i-1]["EndRange"])
                            && _toppingNum <= Convert.ToDecimal(_dtPricePlan.Rows[i]["EndRange"]))
                        {
                            toppingPrice = Convert.ToDecimal(_dtPricePlan.Rows[i]["Price"]);
                            break;
                        }

                        if (i == _dtPricePlan.Rows.Count - 1)
                        {
                            // A count above the last range is charged the last row's price plus
                            // row 0's price for each topping beyond it. For example, 7 extras cost
                            // (7 − 5) × 1.00 + 4.00 = 6.00.
                            toppingPrice = (_toppingNum - Convert.ToDecimal(_dtPricePlan.Rows[i]["EndRange"])) *
                                           Convert.ToDecimal(_dtPricePlan.Rows[0]["Price"]) + Convert.ToDecimal(_dtPricePlan.Rows[i]["Price"]);
                        }
                }
            }
            _price[2] = toppingPrice;
        }

        /// <summary>
        /// 根据计算出的备注价钱。
        /// </summary>
        private void GetCommentPrice()
        {
            decimal CommentPrice = 0;
            if (_dtSelectComment == null || _dtSelectComment.Rows.Count == 0)
            {
                CommentPrice = 0;
            }
            else
            {
                foreach (DataRow dr in _dtSelectComment.Rows)
                {
                    // Comments loaded with the type carry IsDefault true and are free. Only
                    // comments added by hand are summed.
                    if (!dr["IsDefault"].Equals(true))
                    {
                        CommentPrice += Convert.ToDecimal(dr["Price"]);
                    }
                }
            }
            _price[3] = CommentPrice;
        }

        /// <summary>
        /// 计算加料数量。
        /// </summary>
        private void GetToppingNum()
        {
            // Counts rows whose name does not end in "! FREE", then subtracts the type's default
            // toppings. For example, 5 such rows minus 3 defaults gives 2 extras.
            _toppingNum = _dtSelectTopping.Select("ToppingName NOT LIKE '%! FREE'").Length -_defautToppingNum;
        }

        private void DeliFormShown(object sender, EventArgs e)
        {
            // Runs when the form is first shown. If no printer name is set, the settings dialog
            // opens, and if the name is still empty the form closes itself.
            if(Common.PrinterName.Length == 0)
            {
                _spf.ShowDialog();
                if (Common.PrinterName.Length == 0)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            // Print.Init runs in both cases, including right after DialogResult was set to close
            // the form.
            Print.Init();
        }

        private void BtDishClick(object sender, EventArgs e)
        {
            // A new dish print form is created and shown modally on each click.
            DishPrintForm dpf = new DishPrintForm();
            dpf.ShowDialog();
        }
    }
}
