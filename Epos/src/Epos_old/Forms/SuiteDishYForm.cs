/*
 * Lets the user pick one dish per course group, groups 1 to 4, from the rows of a DataTable, then
 * sends the picks as one order entry. InitSuiteDish stores the table and builds the form: a top
 * ComboButton per group (btn_Dish1..4) shows the current pick, and a gray separator plus a flow
 * panel per group holds one candidate button per row. The table's Selected column is the shared
 * state that every handler reads and writes, and the controls are kept in step with it: a picked
 * row's candidate is gray and disabled, and its text, price and colour are copied onto the group's
 * top button. Candidate buttons carry their row number in their Name, which is how the click
 * handlers find the row again. Add, or reaching _dishNum picks, copies the selected rows to
 * DishBiz.InsertSuiteDish and then resets the form for the next entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using EposControl;

namespace Epos_old.Forms
{
    /// <summary>
    /// Y型套餐菜品form
    /// </summary>
    public partial class SuiteDishYForm : Form
    {
        #region 属性

        /// <summary>
        /// Gray separator bars shown above each group's candidate panel; they are created once and
        /// reused across InitSuiteDish calls, with fields 1 to 4 matching the Index values 1 to 4.
        /// </summary>
        private readonly Label _lb1 = new Label();
        private readonly Label _lb2 = new Label();
        private readonly Label _lb3 = new Label();
        private readonly Label _lb4 = new Label();
        /// <summary>
        /// Candidate panels, one for each Index value; InitSuitDish fills them and they are added
        /// to fl_SuiteDish in a fixed order so the groups stack from 1 to 4.
        /// </summary>
        private readonly FlowLayoutPanel _flIndex1 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex2 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex3 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex4 = new FlowLayoutPanel();
        /// <summary>
        /// 套餐价格
        /// </summary>
        private decimal _price;
        /// <summary>
        /// 主菜品数量
        /// </summary>
        private int _dishNum;
        /// <summary>
        /// 对应的点菜记录
        /// </summary>
        private int _orderDetailId;
        /// <summary>
        /// 是否编辑
        /// </summary>
        private bool _isEdit;
        /// <summary>
        /// 子菜品表
        /// </summary>
        private DataTable _dtbound;

        #endregion

        /// <summary>
        /// The form is built once and then reused: callers hand it new data through InitSuiteDish,
        /// and BtnCloseClick only hides it.
        /// </summary>
        public SuiteDishYForm()
        {
            InitializeComponent();
            // Clear detaches the separators and group panels from fl_SuiteDish, and a detached
            // control is not disposed along with its former parent, so they are disposed
            // explicitly here.
            Disposed += SuiteDishFormDisposed;
        }

        private void SuiteDishFormDisposed(object sender, EventArgs e)
        {
            // The form disposes the table it was given, so the caller must not keep using the
            // DataTable once the form is gone.
            if (_dtbound != null)
            {
                _dtbound.Dispose();
            }
            _lb1.Dispose();
            _lb2.Dispose();
            _lb3.Dispose();
            _lb4.Dispose();
            _flIndex1.Dispose();
            _flIndex2.Dispose();
            _flIndex3.Dispose();
            _flIndex4.Dispose();
        }

        /// <summary>
        /// 初始化Y型套餐
        /// </summary>
        /// <param name="dtbound"></param>
        /// <param name="orderDetailId"></param>
        /// <param name="dishNum"></param>
        public void InitSuiteDish(DataTable dtbound, int orderDetailId, int dishNum)
        {
            // Clear must run first: it zeroes _price and empties the panels, and InitDish and
            // InitSuitDish add onto whatever is already there.
            Clear();
            _orderDetailId = orderDetailId;
            _dishNum = dishNum;
            _dtbound = dtbound;
            // A table that already has Selected=1 rows is treated as editing an existing entry;
            // this switches InitDish to show those picks instead of auto-picking, and later makes
            // AddDish call SetDishEdited.
            _isEdit = dtbound.Select("Selected=1").Length > 0;
            InitFl();
            InitDish();
            InitSuitDish();
            // Add is enabled only while at least one row is picked; every handler below repeats
            // this check after it changes Selected.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        /// <summary>
        /// Resets the reusable separators and panels to hidden before InitSuitDish decides which
        /// groups to show.
        /// </summary>
        private void InitFl()
        {
            _lb1.Width = 603;
            _lb1.Height = 5;
            _lb1.Visible = false;
            _lb1.BackColor = Color.Gray;

            _lb2.Width = 603;
            _lb2.Height = 5;
            _lb2.Visible = false;
            _lb2.BackColor = Color.Gray;

            _lb3.Width = 603;
            _lb3.Height = 5;
            _lb3.Visible = false;
            _lb3.BackColor = Color.Gray;

            _lb4.Width = 603;
            _lb4.Height = 5;
            _lb4.Visible = false;
            _lb4.BackColor = Color.Gray;

            _flIndex1.Visible = false;
            // 610 pixels fits four 150-pixel candidate buttons with zero margin (600), which is
            // why GetRows divides by 4.
            _flIndex1.Width = 610;
            _flIndex2.Visible = false;
            _flIndex2.Width = 610;
            _flIndex3.Visible = false;
            _flIndex3.Width = 610;
            _flIndex4.Visible = false;
            _flIndex4.Width = 610;
        }

        /// <summary>
        /// Returns how many 55-pixel rows of four buttons the group of row i needs, which is the
        /// ceiling of the group size divided by 4. With 5 rows in the group, 5/4 = 1.25 has a
        /// fractional part, so integer 5/4 = 1 plus 1 gives 2. With 8 rows, 2.0 has none, so the
        /// result is 2. The group always contains row i, so the count is at least 1.
        /// </summary>
        private int GetRows(int i, DataTable dtbound)
        {
            return Convert.ToDouble(dtbound.Select("Index=" + Convert.ToInt32(dtbound.Rows[i]["Index"])).Length
                                    )/4 % 1 <= 0
                       ? Convert.ToInt32(Convert.ToDouble(
                           dtbound.Select("Index=" + Convert.ToInt32(dtbound.Rows[i]["Index"])).Length)/4)
                       : Convert.ToInt32(
                           dtbound.Select("Index=" + Convert.ToInt32(dtbound.Rows[i]["Index"])).Length)/4 + 1;
        }

        /// <summary>
        /// 絁定整菜按钮
        /// </summary>
        private void InitDish()
        {
            // In edit mode the same button re-saves the entry instead of adding one.
            btn_Add.Text = _isEdit ? "Edit" : "Add";
            // Fills the top buttons from the table and adds each shown price into _price, which
            // the caller must have zeroed beforehand.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                // Parsed as (single-row group AND not editing) OR (editing AND row picked). A new
                // entry auto-picks any group that has only one option; an edit shows only the rows
                // already picked.
                if (_dtbound.Select("Index=" + _dtbound.Rows[i]["Index"]).Length == 1 && _isEdit.Equals(false) || (_isEdit && _dtbound.Rows[i]["Selected"].Equals(1)))
                {
                    // Marks auto-picked rows so that InitSuitDish greys their candidate and the
                    // Add count includes them; in edit mode the value is already 1.
                    _dtbound.Rows[i]["Selected"] = 1;
                    // Rows whose Index is outside 1 to 4 get no top button, though they still keep
                    // Selected=1.
                    switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                    {
                        case 1:
                            BindDishButton(btn_Dish1,
                                           _dtbound.Rows[i]["NameLanguage1"].ToString(),
                                           _dtbound.Rows[i]["NameLanguage2"].ToString(),
                                           _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            // An empty-string Price counts as 0 here; the same value is formatted
                            // onto the top button by BindDishButton.
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("")
                                                            ? 0
                                                            : _dtbound.Rows[i]["Price"]);
                            break;
                        case 2:
                            BindDishButton(btn_Dish2,
                                           _dtbound.Rows[i]["NameLanguage1"].ToString(),
                                           _dtbound.Rows[i]["NameLanguage2"].ToString(),
                                           _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("")
                                                            ? 0
                                                            : _dtbound.Rows[i]["Price"]);
                            break;
                        case 3:
                            BindDishButton(btn_Dish3,
                                           _dtbound.Rows[i]["NameLanguage1"].ToString(),
                                           _dtbound.Rows[i]["NameLanguage2"].ToString(),
                                           _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("")
                                                            ? 0
                                                            : _dtbound.Rows[i]["Price"]);
                            break;
                        case 4:
                            BindDishButton(btn_Dish4,
                                           _dtbound.Rows[i]["NameLanguage1"].ToString(),
                                           _dtbound.Rows[i]["NameLanguage2"].ToString(),
                                           _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("")
                                                            ? 0
                                                            : _dtbound.Rows[i]["Price"]);
                            break;
                    }
                }
            }
            // A zero total hides the label instead of showing 0.00.
            if (_price != 0)
            {
                lb_price.Text = String.Format("{0:F2}", _price);
                lb_price.Visible = true;
            }
            else
            {
                lb_price.Visible = false;
            }
        }

        /// <summary>
        /// 设置子菜品按钮
        /// </summary>
        private void InitSuitDish()
        {
            // Builds one candidate button per row, so a button's position in a group panel matches
            // the table's row order.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                var button = CreateSuiteButton(i);
                // Already-picked rows start disabled and gray, the same state BtSuiteClick leaves
                // behind after a pick.
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                }
                switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                {
                    case 1:
                        _lb1.Visible = true;
                        _flIndex1.Controls.Add(button);
                        // The height is recomputed on every row of the group, but it depends only
                        // on the group size, so each row gives the same value.
                        _flIndex1.Height = 55 * GetRows(i, _dtbound);
                        _flIndex1.Visible = true;
                        // A group with a single option that is already picked has nothing left to
                        // choose, so its separator and panel are hidden; BtDishClick shows them
                        // again if that pick is cleared.
                        if (_dtbound.Select("Index=1").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb1.Visible = false;
                            _flIndex1.Visible = false;
                        }
                        break;
                    case 2:
                        _lb2.Visible = true;
                        _flIndex2.Controls.Add(button);
                        _flIndex2.Height = 55 * GetRows(i, _dtbound);
                        _flIndex2.Visible = true;
                        if (_dtbound.Select("Index=2").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb2.Visible = false;
                            _flIndex2.Visible = false;
                        }
                        break;
                    case 3:
                        _lb3.Visible = true;
                        _flIndex3.Controls.Add(button);
                        _flIndex3.Height = 55 * GetRows(i, _dtbound);
                        _flIndex3.Visible = true;
                        if (_dtbound.Select("Index=3").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb3.Visible = false;
                            _flIndex3.Visible = false;
                        }
                        break;
                    case 4:
                        _lb4.Visible = true;
                        _flIndex4.Controls.Add(button);
                        _flIndex4.Height = 55 * GetRows(i, _dtbound);
                        _flIndex4.Visible = true;
                        if (_dtbound.Select("Index=4").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb4.Visible = false;
                            _flIndex4.Visible = false;
                        }
                        break;
                }
            }
            // Panels are added as separator-then-panel pairs in Index order; hidden ones take no
            // space in the flow layout.
            fl_SuiteDish.Controls.Add(_lb1);
            fl_SuiteDish.Controls.Add(_flIndex1);
            fl_SuiteDish.Controls.Add(_lb2);
            fl_SuiteDish.Controls.Add(_flIndex2);
            fl_SuiteDish.Controls.Add(_lb3);
            fl_SuiteDish.Controls.Add(_flIndex3);
            fl_SuiteDish.Controls.Add(_lb4);
            fl_SuiteDish.Controls.Add(_flIndex4);
        }

        /// <summary>
        /// 整菜按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDishClick(object sender, EventArgs e)
        {
            // The group number is the last character of the top button's Name, so btn_Dish3 gives
            // 3; this only works for single-digit group numbers.
            var getBt = (ComboButton) sender;
            var index =
                Convert.ToInt32(getBt.Name.Substring(getBt.Name.Length - 1, 1));

            switch (index)
            {
                case 1:
                    // Clears every pick in the clicked group: the row goes back to Selected=0 and
                    // its candidate is re-enabled with its own colour again.
                    foreach (var subControl in _flIndex1.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    // A single-option group had its panel hidden while picked, so the panel is
                    // shown again to allow a re-pick.
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = true;
                        _flIndex1.Visible = true;
                    }
                    break;
                case 2:
                    foreach (var subControl in _flIndex2.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = true;
                        _flIndex2.Visible = true;
                    }
                    break;
                case 3:
                    foreach (var subControl in _flIndex3.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[changeIndex]["Selected"]) == 1)
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = true;
                        _flIndex3.Visible = true;
                    }
                    break;
                case 4:
                    foreach (var subControl in _flIndex4.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[changeIndex]["Selected"]) == 1)
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = true;
                        _flIndex4.Visible = true;
                    }
                    break;
            }
            // Hiding the top button matters for pricing: BindPrice adds only visible top buttons.
            getBt.Visible = false;
            // Recomputes the total from the top buttons that are still visible instead of
            // subtracting the removed price.
            BindPrice();
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        /// <summary>
        /// 子菜品按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSuiteClick(object sender, EventArgs e)
        {
            // The Name has the form "Suite{Index}-{row}", so the part after the dash is the table
            // row that this candidate stands for.
            var getBt = (ComboButton) sender;
            var index =
                Convert.ToInt32(getBt.Name.Split('-')[1]);
            // The group comes from the row's Index column, not from the Name, and selects which
            // panel and top button to update.
            switch (Convert.ToInt32(_dtbound.Rows[index]["Index"]))
            {
                case 1:
                    // Unpicks any sibling in the same group first, so each group holds at most one
                    // Selected row.
                    foreach (var subControl in _flIndex1.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    // The top button copies this candidate's texts, formatted price and colour.
                    // The colour is read before the candidate is greyed on the next lines, so the
                    // top button keeps the row's own colour.
                    BindDishButton(btn_Dish1, getBt.TopText, getBt.TopText2, getBt.BrText, getBt.ButtonColor);
                    ((Control) sender).Enabled = false;
                    getBt.ButtonColor = Color.Gray;
                    // With only one option the group needs no panel once it is picked.
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = false;
                        _flIndex1.Visible = false;
                    }
                    break;
                case 2:
                    foreach (var subControl in _flIndex2.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    BindDishButton(btn_Dish2, getBt.TopText, getBt.TopText2, getBt.BrText, getBt.ButtonColor);
                    ((Control) sender).Enabled = false;
                    getBt.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = false;
                        _flIndex2.Visible = false;
                    }
                    break;
                case 3:
                    foreach (var subControl in _flIndex3.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    BindDishButton(btn_Dish3, getBt.TopText, getBt.TopText2, getBt.BrText, getBt.ButtonColor);
                    ((Control) sender).Enabled = false;
                    getBt.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = false;
                        _flIndex3.Visible = false;
                    }
                    break;
                case 4:
                    foreach (var subControl in _flIndex4.Controls)
                    {
                        var stCmb = (ComboButton) subControl;
                        var changeIndex = Convert.ToInt32(stCmb.Name.Split('-')[1]);
                        if (_dtbound.Rows[changeIndex]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[changeIndex]["Selected"] = 0;
                            stCmb.Enabled = true;
                            stCmb.ButtonColor = BuildBtBackColor(_dtbound, changeIndex);
                        }
                    }
                    BindDishButton(btn_Dish4, getBt.TopText, getBt.TopText2, getBt.BrText, getBt.ButtonColor);
                    ((Control) sender).Enabled = false;
                    getBt.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = false;
                        _flIndex4.Visible = false;
                    }
                    break;
            }

            // Set only after the group loop, because that loop resets every Selected row in the
            // group and would otherwise undo this pick.
            _dtbound.Rows[index]["Selected"] = 1;
            ((Control) sender).Enabled = false;
            getBt.ButtonColor = Color.Gray;
            BindPrice();
            // The count includes auto-picked single-option groups. For example, with _dishNum 3
            // and one auto-picked group, the second manual pick saves the entry without pressing
            // Add.
            if (_dtbound.Select("Selected=1").Length == _dishNum)
            {
                AddDish();
            }
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        /// <summary>
        /// 创建一个子菜
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private ComboButton CreateSuiteButton(int i)
        {
            // The Name encodes Index and row number ("Suite2-5" for row 5 in group 2); the click
            // handlers split it on '-' to find the row again.
            var button = new ComboButton
            {
                Name = "Suite" + _dtbound.Rows[i]["Index"] + "-" + i,
                BrText =
                    (Convert.ToDecimal(_dtbound.Rows[i]["Price"]) != 0
                         ? String.Format("{0:F2}", _dtbound.Rows[i]["Price"])
                         : ""),
                Width = 150,
                BWidth = 150,
                BTopWidth = 140,
                BRightHeight = 15,
                BRightWidth = 62,
                ButtonColor = BuildBtBackColor(_dtbound, i),
                Margin = new Padding(0),
                Visible = true
            };
            // Without a language flag, or when both names match after trimming, the button shows
            // DisplayName on one 30-pixel line.
            if (LocalBean.Gc(Setting.LANGUAGE, "IntFlag").Equals(DBNull.Value) ||
            _dtbound.Rows[i]["NameLanguage1"].ToString().Trim() == _dtbound.Rows[i]["NameLanguage2"].ToString().Trim())
            {
                button.TopText = _dtbound.Rows[i]["DisplayName"].ToString();
                button.BTopHeight = 30;
                button.BTopHeight2 = 0;
            }
            else
            {
                // Flag 1 shows the first name, flag 2 the second, and flag 3 shows both on two
                // 15-pixel lines; any other value sets no top text here.
                switch (Convert.ToInt32(LocalBean.Gc(Setting.LANGUAGE, "IntFlag")))
                {
                    case 1:
                        button.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        button.BTopHeight = 30;
                        button.BTopHeight2 = 0;
                        break;
                    case 2:
                        button.TopText = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        button.BTopHeight = 30;
                        button.BTopHeight2 = 0;
                        break;
                    case 3:
                        button.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        button.TopText2 = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        button.BTopHeight = 15;
                        button.BTopHeight2 = 15;
                        break;
                }
            }
            // Clicking a candidate goes to BtSuiteClick.
            button.MouseClick += BtSuiteClick;
            return button;
        }

        /// <summary>
        /// 绑定按钮大小
        /// </summary>
        /// <param name="dish"></param>
        /// <param name="topText"></param>
        /// <param name="brText"></param>
        private void BindDishButton(ComboButton dish, string topText, string topText2, string brText, Color color)
        {
            // Falls back to one line showing topText when there is no language flag, the two texts
            // match, or the second text is empty; otherwise it uses the same flag cases as
            // CreateSuiteButton.
            if (LocalBean.Gc(Setting.LANGUAGE, "IntFlag").Equals(DBNull.Value) || topText.Trim() == topText2.Trim() || topText2.Equals(""))
            {
                dish.TopText = topText;
                dish.BTopHeight = 30;
                dish.BTopHeight2 = 0;
            }
            else
            {
                switch (Convert.ToInt32(LocalBean.Gc(Setting.LANGUAGE, "IntFlag")))
                {
                    case 1:
                        dish.TopText = topText;
                        dish.BTopHeight = 30;
                        dish.BTopHeight2 = 0;
                        break;
                    case 2:
                        dish.TopText = topText2;
                        dish.BTopHeight = 30;
                        dish.BTopHeight2 = 0;
                        break;
                    case 3:
                        dish.TopText = topText;
                        dish.TopText2 = topText2;
                        dish.BTopHeight = 15;
                        dish.BTopHeight2 = 15;
                        break;
                }
            }
            dish.Visible = true;
            dish.View = true;
            // An empty price string is treated as "0". A non-zero price is shown with two decimals
            // ("12.5" becomes "12.50"), and zero shows nothing, so BindPrice skips that button.
            dish.BrText = Convert.ToDecimal(brText == "" ? "0" : brText) != 0
                              ? String.Format("{0:F2}", Convert.ToDecimal(brText))
                              : "";
            // Top buttons are slightly wider than candidates (155 against 150).
            dish.Width = dish.BWidth = 155;
            dish.BTopWidth = 143;
            dish.BRightHeight = 15;
            dish.BRightWidth = 62;
            // The handler is detached before it is attached, so rebinding the same top button many
            // times leaves exactly one BtDishClick subscription.
            dish.MouseClick -= BtDishClick;
            dish.MouseClick += BtDishClick;
            dish.ButtonColor = color;
        }

        /// <summary>
        /// 总价
        /// </summary>
        private void BindPrice()
        {
            // Recomputes the total from scratch so repeated calls never add twice.
            _price = 0;
            // Only visible top buttons with a price count. For example, visible buttons showing
            // "12.50" and "3.00" and a hidden one showing "4.00" give 15.50.
            if (!btn_Dish1.BrText.Equals("") && btn_Dish1.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish1.BrText);
            }
            if (!btn_Dish2.BrText.Equals("") && btn_Dish2.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish2.BrText);
            }
            if (!btn_Dish3.BrText.Equals("") && btn_Dish3.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish3.BrText);
            }
            if (!btn_Dish4.BrText.Equals("") && btn_Dish4.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish4.BrText);
            }
            if (_price != 0)
            {
                lb_price.Text = String.Format("{0:F2}", _price);
                lb_price.Visible = true;
            }
            else
            {
                lb_price.Visible = false;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            // The form is hidden, not closed, so later InitSuiteDish calls can reuse it.
            Clear();
            Hide();
            DelegateBiz.CloseSideDish();
        }

        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddClick(object sender, EventArgs e)
        {
            // The manual path into the same save that BtSuiteClick triggers automatically.
            AddDish();
        }

        private void AddDish()
        {
            // Clone copies only the schema; the table name is set explicitly, and only Selected=1
            // rows are copied over below.
            DataTable dt = _dtbound.Clone();
            dt.TableName = _dtbound.TableName;
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (Convert.ToInt32(_dtbound.Rows[i]["Selected"]) == 1)
                {
                    dt.Rows.Add(_dtbound.Rows[i].ItemArray);
                }
            }
            // Runs before the reset further down, so it still receives this entry's total.
            DisplayControlBiz.DisplayWrite(1, _price);
            // _orderDetailId is still the value given to InitSuiteDish here; after this save it is
            // set to 0, so the next save from the same form passes 0.
            OrdersBean.TempDishId = DishBiz.InsertSuiteDish(dt, _orderDetailId);
            if (OrdersBean.TempDishId != 0)//反写OrdersBean.TempDishId到OrdersBean.OrderDetailId,确保每一次点的菜都是一个OrderDetailId
            {
                OrdersBean.OrderDetailId = OrdersBean.TempDishId;
            }
            // In edit mode the saved entry is then flagged as edited through the order detail id
            // just stored.
            if (_isEdit)
            {
                DishBiz.SetDishEdited(OrdersBean.OrderDetailId);
            }
            DelegateBiz.SendDish();
            DelegateBiz.ShowSubDishMethod();
            // Clears every pick so the form can start a fresh entry from the same table.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    _dtbound.Rows[i]["Selected"] = 0;
                }
            }
            // The top buttons are hidden before InitDish so that only the groups it picks again
            // become visible.
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            // _price must be zeroed because InitDish adds onto it; _isEdit is cleared so InitDish
            // auto-picks single-option groups instead of looking for earlier picks.
            _orderDetailId = 0;
            _price = 0;
            _isEdit = false;
            // Rebuilds the top buttons for a new entry, which re-selects every single-option group
            // and resets the price label.
            InitDish();
            // Brings every candidate back in line with Selected: picked rows are gray and
            // disabled, the rest are enabled with their own colour. Single-option groups are
            // hidden again because InitDish just re-picked them.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                var index = Convert.ToInt32(_dtbound.Rows[i]["Index"]);
                switch (index)
                {
                    case 1:
                        foreach (var subControl in _flIndex1.Controls)
                        {
                            var stCmb = (ComboButton) subControl;
                            if (i == Convert.ToInt32(stCmb.Name.Split('-')[1]))
                            {
                                if (_dtbound.Rows[i]["Selected"].Equals(1))
                                {
                                    stCmb.ButtonColor = Color.Gray;
                                    stCmb.Enabled = false;
                                }
                                else
                                {
                                    stCmb.Enabled = true;
                                    stCmb.ButtonColor = BuildBtBackColor(_dtbound, i);
                                }
                                // This runs once for each matching candidate, so with a single row
                                // in the group it runs exactly once.
                                if (_dtbound.Select("Index=1").Length == 1)
                                {
                                    _lb1.Visible = false;
                                    _flIndex1.Visible = false;
                                }
                            }
                        }
                        break;
                    case 2:
                        foreach (var subControl in _flIndex2.Controls)
                        {
                            var stCmb = (ComboButton) subControl;
                            if (i == Convert.ToInt32(stCmb.Name.Split('-')[1]))
                            {
                                if (_dtbound.Rows[i]["Selected"].Equals(1))
                                {
                                    stCmb.ButtonColor = Color.Gray;
                                    stCmb.Enabled = false;
                                }
                                else
                                {
                                    stCmb.Enabled = true;
                                    stCmb.ButtonColor = BuildBtBackColor(_dtbound, i);
                                }
                                if (_dtbound.Select("Index=2").Length == 1)
                                {
                                    _lb2.Visible = false;
                                    _flIndex2.Visible = false;
                                }
                            }
                        }
                        break;
                    case 3:
                        foreach (var subControl in _flIndex3.Controls)
                        {
                            var stCmb = (ComboButton) subControl;
                            if (i == Convert.ToInt32(stCmb.Name.Split('-')[1]))
                            {
                                if (_dtbound.Rows[i]["Selected"].Equals(1))
                                {
                                    stCmb.ButtonColor = Color.Gray;
                                    stCmb.Enabled = false;
                                }
                                else
                                {
                                    stCmb.Enabled = true;
                                    stCmb.ButtonColor = BuildBtBackColor(_dtbound, i);
                                }
                                if (_dtbound.Select("Index=3").Length == 1)
                                {
                                    _lb3.Visible = false;
                                    _flIndex3.Visible = false;
                                }
                            }
                        }
                        break;
                    case 4:
                        foreach (var subControl in _flIndex4.Controls)
                        {
                            var stCmb = (ComboButton) subControl;
                            if (i == Convert.ToInt32(stCmb.Name.Split('-')[1]))
                            {
                                if (_dtbound.Rows[i]["Selected"].Equals(1))
                                {
                                    stCmb.ButtonColor = Color.Gray;
                                    stCmb.Enabled = false;
                                }
                                else
                                {
                                    stCmb.Enabled = true;
                                    stCmb.ButtonColor = BuildBtBackColor(_dtbound, i);
                                }
                                if (_dtbound.Select("Index=4").Length == 1)
                                {
                                    _lb4.Visible = false;
                                    _flIndex4.Visible = false;
                                }
                            }
                        }
                        break;
                }
            }
            // After the reset, Add stays enabled only if InitDish auto-picked at least one group.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void Clear()
        {
            // _isEdit is not reset here; InitSuiteDish sets it again right after calling Clear.
            _orderDetailId = 0;
            _price = 0;
            fl_SuiteDish.Controls.Remove(_lb1);
            fl_SuiteDish.Controls.Remove(_lb2);
            fl_SuiteDish.Controls.Remove(_lb3);
            fl_SuiteDish.Controls.Remove(_lb4);
            // Clear detaches the reusable panels without disposing them, so InitSuitDish can add
            // them back.
            fl_SuiteDish.Controls.Clear();
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            // Each group panel's candidate buttons are handed to Common.ControlClear before
            // InitSuitDish adds new ones for the next table.
            Common.ControlClear(_flIndex1.Controls, true);
            Common.ControlClear(_flIndex2.Controls, true);
            Common.ControlClear(_flIndex3.Controls, true);
            Common.ControlClear(_flIndex4.Controls, true);
        }

        /// <summary>
        /// 设置按钮颜色
        /// </summary>
        /// <param name="dtPage"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private static Color BuildBtBackColor(DataTable dtPage, int i)
        {
            // Without a Color column or value, the colour is DarkSlateBlue. Otherwise the first
            // character is dropped and "FF" is prefixed as an opaque alpha before the rest is
            // parsed as hex, so "#3366CC" becomes 0xFF3366CC. A value that is not hex throws.
            return !dtPage.Columns.Contains("Color") || dtPage.Rows[i]["Color"].ToString().Length == 0
                       ? Color.DarkSlateBlue
                       : Color.FromArgb(
                           Convert.ToInt32("FF" + dtPage.Rows[i]["Color"].ToString().Remove(0, 1), 16));
        }
    }
}
