/*
 * Drives a set-meal picker. A table of candidate dishes, each row tagged with a group number from
 * 1 to 10, is shown as rows of option buttons in a scrolling flow panel, and the row chosen in
 * each group is shown on one of ten top buttons with a running price. InitSuiteDish loads the
 * table and must run before any click handler, because every handler reads _dtbound and the option
 * buttons it builds. Clicking an option marks its row Selected=1 and clears the rest of its group,
 * and clicking a top button clears that group. The selected rows go to DishBiz on Add, or on their
 * own once the count reaches _dishNum, and then the form resets for another set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using EposControl;
using Epos.DAL.Common;
using Epos.DAL.Biz;
using Epos.DAL.Bean;

namespace Epos_old.Forms
{
    public partial class SuiteDishForm : Form
    {
        /// <summary>
        /// Side-dish window used by the Side Dishes button, by the DelegateBiz handlers and by the
        /// checks after loading or adding. It is created once with the form and is only shown or
        /// hidden afterwards.
        /// </summary>
        readonly SuiteSideDish _sdd = new SuiteSideDish(680,0);
        /// <summary>
        /// Running total of the chosen dishes. InitDish adds to it from the table's Price column,
        /// while BindPrice rebuilds it from the price text on visible top buttons. AddDish passes
        /// it to DisplayControlBiz before zeroing it.
        /// </summary>
        private decimal _price ;
        /// <summary>
        /// Gray separator bars, one per group, each placed directly above its group's option panel
        /// in fl_SuiteDish. They are created once and reused across loads; Clear only detaches
        /// them.
        /// </summary>
        private readonly Label _lb1 = new Label();
        private readonly Label _lb2 = new Label();
        private readonly Label _lb3 = new Label();
        private readonly Label _lb4 = new Label();
        private readonly Label _lb5 = new Label();
        private readonly Label _lb6 = new Label();
        private readonly Label _lb7 = new Label();
        private readonly Label _lb8 = new Label();
        private readonly Label _lb9 = new Label();
        private readonly Label _lb10 = new Label();
        /// <summary>
        /// Table of candidate dishes given to InitSuiteDish. The code reads Index, Selected, Price,
        /// NameLanguage1, NameLanguage2, DisplayName and, if present, Color, and writes Selected
        /// back as 1 or 0 as the user picks. Row positions are encoded into option button names, so
        /// rows must not be added, removed or reordered while the form shows them.
        /// </summary>
        DataTable _dtbound;
        /// <summary>
        /// Per-group option panels: the option buttons of group N go into _flIndexN, whose height
        /// is set to 57 pixels per row of five buttons. They persist across loads, and Clear
        /// empties their buttons.
        /// </summary>
        private readonly FlowLayoutPanel _flIndex1 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex2 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex3 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex4 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex5 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex6 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex7 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex8 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex9 = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _flIndex10 = new FlowLayoutPanel();
        /// <summary>
        /// Order detail id passed to DishBiz.InsertSuiteDish. It is 0 unless InitSuiteDish receives
        /// one, and AddDish resets it to 0 so the following set is submitted without it.
        /// </summary>
        private int _orderDetailId;
        /// <summary>
        /// True when the table arrives with at least one row already selected. It changes the Add
        /// caption to Edit, stops InitDish from auto-selecting single-option groups, and makes
        /// AddDish mark the order detail as edited.
        /// </summary>
        private bool _isEdit;
        /// <summary>
        /// Number of selections that completes the set; BtSuiteClick calls AddDish as soon as the
        /// Selected=1 count equals it.
        /// </summary>
        private int _dishNum;

        #region 初始化窗体

        /// <summary>
        /// Hooks the form to the static DelegateBiz events so other code can open or hide the
        /// side-dish window. The events keep a reference to this form until SuiteDishFormClose
        /// removes the handlers. Hiding the form with the Close button does not remove them.
        /// </summary>
        public SuiteDishForm()
        {
            InitializeComponent();
            DelegateBiz.CloseSuiteSideDish += CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish += OpenSuiteSideDish;
            // The runtime-created labels and panels are plain fields rather than designer
            // components, so they are disposed from this handler instead of through the components
            // container.
            Disposed += SuiteDishFormDisposed;
        }

        /// <summary>
        /// Disposes the separators, the panels and the table received from InitSuiteDish, so the
        /// caller's DataTable is no longer usable after the form is disposed. _dtbound stays null
        /// when InitSuiteDish was never called, hence the check.
        /// </summary>
        private void SuiteDishFormDisposed(object sender, EventArgs e)
        {
            _lb1.Dispose();
            _lb2.Dispose();
            _lb3.Dispose();
            _lb4.Dispose();
            _lb5.Dispose();
            _lb6.Dispose();
            _lb7.Dispose();
            _lb8.Dispose();
            _lb9.Dispose();
            _lb10.Dispose();
            if (_dtbound != null)
            {
                _dtbound.Dispose();
            }
            _flIndex1.Dispose();
            _flIndex2.Dispose();
            _flIndex3.Dispose();
            _flIndex4.Dispose();
            _flIndex5.Dispose();
            _flIndex6.Dispose();
            _flIndex7.Dispose();
            _flIndex8.Dispose();
            _flIndex9.Dispose();
            _flIndex10.Dispose();
        }

        /// <summary>
        /// Runs on FormClosed. Removing the handlers here lets the static events release this form;
        /// without it, a closed form would still answer OpenSuiteSideDish and CloseSuiteSideDish.
        /// </summary>
        private void SuiteDishFormClose(object sender, EventArgs e)
        {
            DelegateBiz.CloseSuiteSideDish -= CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish -= OpenSuiteSideDish;
        }
        #endregion

        #region 渲染数据

        /// <summary>
        /// 编辑界面调用的初始化
        /// </summary>
        /// <param name="dtbound"></param>
        /// <param name="dishNum"></param>
        /// <param name="orderDetailId"></param>
        public void InitSuiteDish(DataTable dtbound, int dishNum, int orderDetailId = 0)
        {
            // Clear comes first so that option buttons from a previously loaded table are emptied
            // and the panels are detached before being rebuilt. Example: group 1 has one row and
            // group 2 has three, none selected. InitDish auto-selects the group 1 row and shows it
            // on btn_Dish1. InitSuitDish hides group 1's panel and lists the three group 2
            // options, and Add is enabled because one row is selected.
            Clear();
            _orderDetailId = orderDetailId;
            _dishNum = dishNum;
            _dtbound = dtbound;
            // This must be read before InitDish runs, because InitDish sets Selected=1 on
            // single-option groups, which would otherwise make every fresh load look like an edit.
            _isEdit = dtbound.Select("Selected=1").Length > 0;
            // Resets every panel height to 0 so Scrollbar does not count heights left over from an
            // earlier table. InitSuitDish then sets heights only for groups that appear.
            InitFl();
            // Runs before InitSuitDish because the Selected flags it sets decide which option
            // buttons InitSuitDish grays out and which single-option groups it hides.
            InitDish();
            
            InitSuitDish();
            Scrollbar();
            // Add is enabled only while at least one row is selected. The same rule is applied
            // again after every click and after AddDish.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
            // Shows the side-dish window while OrdersBean.SubDishNum exceeds
            // OrdersBean.OrderSubDishNum and hides it otherwise; AddDish repeats this check after
            // submitting.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
            }
            else
            {
                CloseSuiteSideDish();
            }
        }

        private void InitFl()
        {
            // Separators span 600 pixels of the 605-pixel panel width and all start hidden;
            // InitSuitDish shows only those of groups present in the table. _lb1 gets a height of
            // 0 while the others get 5, so no bar appears above the first group.
            _lb1.Width = 600;
            _lb1.Height = 0;
            _lb1.Visible = false;
            _lb1.BackColor = Color.Gray;
            _lb2.Width = 600;
            _lb2.Height = 5;
            _lb2.Visible = false;
            _lb2.BackColor = Color.Gray;
            _lb3.Width = 600;
            _lb3.Height = 5;
            _lb3.Visible = false;
            _lb3.BackColor = Color.Gray;
            _lb4.Width = 600;
            _lb4.Height = 5;
            _lb4.Visible = false;
            _lb4.BackColor = Color.Gray;
            _lb4.Width = 600;
            _lb4.Height = 5;
            _lb4.Visible = false;
            _lb4.BackColor = Color.Gray;
            _lb5.Width = 600;
            _lb5.Height = 5;
            _lb5.Visible = false;
            _lb5.BackColor = Color.Gray;
            _lb6.Width = 600;
            _lb6.Height = 5;
            _lb6.Visible = false;
            _lb6.BackColor = Color.Gray;
            _lb7.Width = 600;
            _lb7.Height = 5;
            _lb7.Visible = false;
            _lb7.BackColor = Color.Gray;
            _lb8.Width = 600;
            _lb8.Height = 5;
            _lb8.Visible = false;
            _lb8.BackColor = Color.Gray;
            _lb9.Width = 600;
            _lb9.Height = 5;
            _lb9.Visible = false;
            _lb9.BackColor = Color.Gray;
            _lb10.Width = 600;
            _lb10.Height = 5;
            _lb10.Visible = false;
            _lb10.BackColor = Color.Gray;

            // A height of 0 is the baseline for Scrollbar, so a group absent from the table
            // contributes nothing to its total.
            _flIndex1.Visible = false;
            _flIndex1.Width = 605;
            _flIndex1.Height = 0;
            _flIndex2.Visible = false;
            _flIndex2.Width = 605;
            _flIndex2.Height = 0;
            _flIndex3.Visible = false;
            _flIndex3.Width = 605;
            _flIndex3.Height = 0;
            _flIndex4.Visible = false;
            _flIndex4.Width = 605;
            _flIndex4.Height = 0;
            _flIndex5.Visible = false;
            _flIndex5.Width = 605;
            _flIndex5.Height = 0;
            _flIndex6.Visible = false;
            _flIndex6.Width = 605;
            _flIndex6.Height = 0;
            _flIndex7.Visible = false;
            _flIndex7.Width = 605;
            _flIndex7.Height = 0;
            _flIndex8.Visible = false;
            _flIndex8.Width = 605;
            _flIndex8.Height = 0;
            _flIndex9.Visible = false;
            _flIndex9.Width = 605;
            _flIndex9.Height = 0;
            _flIndex10.Visible = false;
            _flIndex10.Width = 605;
            _flIndex10.Height = 0;
        }

        /// <summary>
        /// 加載套餐头菜
        /// </summary>
        private void InitDish()
        {
            // Fills the top buttons from the table and adds their prices to _price, which must be
            // 0 on entry because this method only adds. The caption reads Edit or Add from
            // _isEdit.
            btn_Add.Text = _isEdit ? "Edit" : "Add";
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                // On a fresh load, a row is chosen when it is the only row of its group, and it is
                // marked Selected=1 here. In edit mode only rows already marked 1 are shown.
                // Selected is compared with Equals(1), which matches only a boxed Int32 value of
                // 1.
                if ((_dtbound.Select("Index=" + _dtbound.Rows[i]["Index"]).Length == 1 && _isEdit.Equals(false)) || (_isEdit && _dtbound.Rows[i]["Selected"].Equals(1)))
                {
                    _dtbound.Rows[i]["Selected"] = 1;
                    // Index picks which of the ten top buttons shows the row. A value outside 1 to
                    // 10 still marks the row selected, but it gets no button and adds nothing to
                    // the price.
                    switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                    {
                        case 1:
                            BindDishButton(btn_Dish1, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            // An empty-string Price counts as 0. Example: chosen rows priced 12.5
                            // and "" give _price 12.5, which the label shows as 12.50.
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 2:
                            BindDishButton(btn_Dish2, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 3:
                            BindDishButton(btn_Dish3, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 4:
                            BindDishButton(btn_Dish4, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 5:
                            BindDishButton(btn_Dish5, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 6:
                            BindDishButton(btn_Dish6, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 7:
                            BindDishButton(btn_Dish7, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 8:
                            BindDishButton(btn_Dish8, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 9:
                            BindDishButton(btn_Dish9, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        case 10:
                            BindDishButton(btn_Dish10, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                            _price += Convert.ToDecimal(_dtbound.Rows[i]["Price"].Equals("") ? 0 : _dtbound.Rows[i]["Price"]);
                            break;
                        default:
                            break;

                    }
                }
            }
            // The price label stays hidden when the total is exactly 0, so a set of free dishes
            // shows no price.
            if (_price != 0)
            {
                lb_price.Text = string.Format("{0:F2}", _price);

                lb_price.Visible = true;
            }
            else
            {
                lb_price.Visible = false;
            }
        }
        /// <summary>
        /// 初始化套餐褒菜
        /// </summary>
        private void InitSuitDish()
        {
            // Builds one option button per table row, in row order, and puts it in its group's
            // panel. Rows that are already selected get a disabled gray button so they cannot be
            // chosen twice.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                ComboButton btn_Dish = CreateSuiteButton(i);
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    btn_Dish.Enabled = false;
                    btn_Dish.ButtonColor = Color.Gray;
                }
                switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                {
                    case 1:
                        _lb1.Visible = true;
                        _flIndex1.Controls.Add(btn_Dish);
                        // Every row of the group sets the same height, because GetRows counts the
                        // whole group. Example: with 7 options GetRows gives 2, so the panel is
                        // 114 pixels tall.
                        _flIndex1.Height = 57 * GetRows(i, _dtbound);
                        _flIndex1.Visible = true;
                        // A group whose only row is selected has nothing left to choose, so its
                        // separator and panel are hidden. BtDishClick shows them again when that
                        // choice is cleared.
                        if (_dtbound.Select("Index=1").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb1.Visible = false;
                            _flIndex1.Visible = false;
                        }
                        break;
                    case 2:
                        _lb2.Visible = true;
                        _flIndex2.Controls.Add(btn_Dish);
                        _flIndex2.Height = 57 * GetRows(i, _dtbound);
                        _flIndex2.Visible = true;
                        if (_dtbound.Select("Index=2").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb2.Visible = false;
                            _flIndex2.Visible = false;
                        }
                        break;
                    case 3:
                        _lb3.Visible = true;
                        _flIndex3.Controls.Add(btn_Dish);
                        _flIndex3.Height = 57 * GetRows(i, _dtbound);
                        _flIndex3.Visible = true;
                        if (_dtbound.Select("Index=3").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb3.Visible = false;
                            _flIndex3.Visible = false;
                        }
                        break;
                    case 4:
                        _lb4.Visible = true;
                        _flIndex4.Controls.Add(btn_Dish);
                        _flIndex4.Height = 57 * GetRows(i, _dtbound);
                        _flIndex4.Visible = true;
                        if (_dtbound.Select("Index=4").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb4.Visible = false;
                            _flIndex4.Visible = false;
                        }
                        break;
                    case 5:
                        _lb5.Visible = true;
                        _flIndex5.Controls.Add(btn_Dish);
                        _flIndex5.Height = 57 * GetRows(i, _dtbound);
                        _flIndex5.Visible = true;
                        if (_dtbound.Select("Index=5").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb5.Visible = false;
                            _flIndex5.Visible = false;
                        }
                        break;
                    case 6:
                        _lb6.Visible = true;
                        _flIndex6.Controls.Add(btn_Dish);
                        _flIndex6.Height = 57 * GetRows(i, _dtbound);
                        _flIndex6.Visible = true;
                        if (_dtbound.Select("Index=6").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb6.Visible = false;
                            _flIndex6.Visible = false;
                        }
                        break;
                    case 7:
                        _lb7.Visible = true;
                        _flIndex7.Controls.Add(btn_Dish);
                        _flIndex7.Height = 57 * GetRows(i, _dtbound);
                        _flIndex7.Visible = true;
                        if (_dtbound.Select("Index=7").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb7.Visible = false;
                            _flIndex7.Visible = false;
                        }
                        break;
                    case 8:
                        _lb8.Visible = true;
                        _flIndex8.Controls.Add(btn_Dish);
                        _flIndex8.Height = 57 * GetRows(i, _dtbound);
                        _flIndex8.Visible = true;
                        if (_dtbound.Select("Index=8").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb8.Visible = false;
                            _flIndex8.Visible = false;
                        }
                        break;
                    case 9:
                        _lb9.Visible = true;
                        _flIndex9.Controls.Add(btn_Dish);
                        _flIndex9.Height = 57 * GetRows(i, _dtbound);
                        _flIndex9.Visible = true;
                        if (_dtbound.Select("Index=9").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb9.Visible = false;
                            _flIndex9.Visible = false;
                        }
                        break;
                    case 10:
                        _lb10.Visible = true;
                        _flIndex10.Controls.Add(btn_Dish);
                        _flIndex10.Height = 57 * GetRows(i, _dtbound);
                        _flIndex10.Visible = true;
                        if (_dtbound.Select("Index=10").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb10.Visible = false;
                            _flIndex10.Visible = false;
                        }
                        break;
                    default:
                        break;

                }
            }

            // Separators and panels are added in group order 1 to 10, each separator directly
            // before its panel. The flow panel lays controls out in collection order, so this
            // fixes the order of groups on screen. Panels of groups absent from the table are
            // added too, but they stay hidden with height 0.
            fl_SuiteDish.Controls.Add(_lb1);
            fl_SuiteDish.Controls.Add(_flIndex1);
            
            
            fl_SuiteDish.Controls.Add(_lb2);
            fl_SuiteDish.Controls.Add(_flIndex2);
            
            fl_SuiteDish.Controls.Add(_lb3);
            fl_SuiteDish.Controls.Add(_flIndex3);

            fl_SuiteDish.Controls.Add(_lb4);
            fl_SuiteDish.Controls.Add(_flIndex4);

            fl_SuiteDish.Controls.Add(_lb5);
            fl_SuiteDish.Controls.Add(_flIndex5);

            fl_SuiteDish.Controls.Add(_lb6);
            fl_SuiteDish.Controls.Add(_flIndex6);
            
            fl_SuiteDish.Controls.Add(_lb7);
            fl_SuiteDish.Controls.Add(_flIndex7);
            
            fl_SuiteDish.Controls.Add(_lb8);
            fl_SuiteDish.Controls.Add(_flIndex8);
            
            fl_SuiteDish.Controls.Add(_lb9);
            fl_SuiteDish.Controls.Add(_flIndex9);
            
            fl_SuiteDish.Controls.Add(_lb10);
            fl_SuiteDish.Controls.Add(_flIndex10);
        }

        /// <summary>
        /// Handles a click on a top button by undoing the choice for that group.
        /// </summary>
        private void BtDishClick(object sender, EventArgs e)
        {
            ComboButton button = (ComboButton)sender;

            // The group number is the suffix of the control name, so btn_Dish7 gives 7. The ten
            // top buttons must keep this naming pattern.
            int i = Convert.ToInt32(button.Name.Substring("btn_Dish".Length));
            switch (i)
            {
                case 1:
                    // Every option of the group with Selected=1 is set back to 0, enabled again
                    // and given its own color. Option button names end in '-' followed by the
                    // table row, so Suite7-12 refers to row 12.
                    foreach (ComboButton btnDish1 in _flIndex1.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    // A single-option group was hidden while its only option was chosen, so it is
                    // shown again here to let that option be picked once more.
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = true;
                        _flIndex1.Visible = true;
                    }
                    break;
                case 2:
                    foreach (ComboButton btnDish1 in _flIndex2.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = true;
                        _flIndex2.Visible = true;
                    }
                    break;
                case 3:
                    foreach (ComboButton btnDish1 in _flIndex3.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);

                        }
                    }
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = true;
                        _flIndex3.Visible = true;
                    }
                    break;
                case 4:
                    foreach (ComboButton btnDish1 in _flIndex4.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = true;
                        _flIndex4.Visible = true;
                    }
                    break;
                case 5:
                    foreach (ComboButton btnDish1 in _flIndex5.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=5").Length == 1)
                    {
                        _lb5.Visible = true;
                        _flIndex5.Visible = true;
                    }
                    break;
                case 6:
                    foreach (ComboButton btnDish1 in _flIndex6.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=6").Length == 1)
                    {
                        _lb6.Visible = true;
                        _flIndex6.Visible = true;
                    }
                    break;
                case 7:
                    foreach (ComboButton btnDish1 in _flIndex7.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=7").Length == 1)
                    {
                        _lb7.Visible = true;
                        _flIndex7.Visible = true;
                    }
                    break;
                case 8:
                    foreach (ComboButton btnDish1 in _flIndex8.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=8").Length == 1)
                    {
                        _lb8.Visible = true;
                        _flIndex8.Visible = true;
                    }
                    break;
                case 9:
                    foreach (ComboButton btnDish1 in _flIndex9.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=9").Length == 1)
                    {
                        _lb9.Visible = true;
                        _flIndex9.Visible = true;
                    }
                    break;
                case 10:
                    foreach (ComboButton btnDish1 in _flIndex10.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[index1]["Selected"]) == 1)
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    if (_dtbound.Select("Index=10").Length == 1)
                    {
                        _lb10.Visible = true;
                        _flIndex10.Visible = true;
                    }
                    break;

            }
            // Hiding the top button also removes its price from BindPrice, which sums visible top
            // buttons only.
            button.Visible = false;

            BindPrice();
            Scrollbar();
            // The cleared group no longer counts, so Add is disabled when it was the last group
            // with a choice.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        /// <summary>
        /// Handles a click on an option button by making its row the group's only choice, copying
        /// it to the group's top button and updating the price.
        /// </summary>
        private void BtSuiteClick(object sender, EventArgs e)
        {
            ComboButton button = (ComboButton)sender;

            // The row number after the '-' in the button name links the button to its table row,
            // and that row's Index picks the group.
            int i = Convert.ToInt32(button.Name.Split('-')[1]);
            int index = Convert.ToInt32(_dtbound.Rows[i]["Index"]);
            switch (index)
            {
                case 1:
                    // Clears any earlier choice in the same group first, so the group has exactly
                    // one selected row once the clicked row is marked below.
                    foreach (ComboButton btnDish1 in _flIndex1.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    // The top button takes the option's captions, price text and color. This call
                    // must come before the option is grayed, or the top button would inherit
                    // Color.Gray.
                    BindDishButton(btn_Dish1, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    // With a single-option group there is nothing else to choose, so its separator
                    // and panel are hidden until the top button is clicked.
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = false;
                        _flIndex1.Visible = false;
                    }
                    break;
                case 2:
                    foreach (ComboButton btnDish1 in _flIndex2.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish2, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = false;
                        _flIndex2.Visible = false;
                    }
                    break;
                case 3:
                    foreach (ComboButton btnDish1 in _flIndex3.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);

                        }
                    }
                    BindDishButton(btn_Dish3, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = false;
                        _flIndex3.Visible = false;
                    }
                    break;
                case 4:
                    foreach (ComboButton btnDish1 in _flIndex4.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish4, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = false;
                        _flIndex4.Visible = false;
                    }
                    break;
                case 5:
                    foreach (ComboButton btnDish1 in _flIndex5.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish5, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=5").Length == 1)
                    {
                        _lb5.Visible = false;
                        _flIndex5.Visible = false;
                    }
                    break;
                case 6:
                    foreach (ComboButton btnDish1 in _flIndex6.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish6, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=6").Length == 1)
                    {
                        _lb6.Visible = false;
                        _flIndex6.Visible = false;
                    }
                    break;
                case 7:
                    foreach (ComboButton btnDish1 in _flIndex7.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish7, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=7").Length == 1)
                    {
                        _lb7.Visible = false;
                        _flIndex7.Visible = false;
                    }
                    break;
                case 8:
                    foreach (ComboButton btnDish1 in _flIndex8.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish8, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=8").Length == 1)
                    {
                        _lb8.Visible = false;
                        _flIndex8.Visible = false;
                    }
                    break;
                case 9:
                    foreach (ComboButton btnDish1 in _flIndex9.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish9, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=9").Length == 1)
                    {
                        _lb9.Visible = false;
                        _flIndex9.Visible = false;
                    }
                    break;
                case 10:
                    foreach (ComboButton btnDish1 in _flIndex10.Controls)
                    {
                        int index1 = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                        if (_dtbound.Rows[index1]["Selected"].Equals(1))
                        {
                            _dtbound.Rows[index1]["Selected"] = 0;
                            btnDish1.Enabled = true;
                            btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index1);
                        }
                    }
                    BindDishButton(btn_Dish10, button.TopText, button.TopText2, button.BrText, button.ButtonColor);
                    button.Enabled = false;
                    button.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=10").Length == 1)
                    {
                        _lb10.Visible = false;
                        _flIndex10.Visible = false;
                    }
                    break;


            }
            // The clicked row is marked only after the group loop, so that loop's reset cannot
            // clear it.
            _dtbound.Rows[i]["Selected"] = 1;
            button.Enabled = false;
            button.ButtonColor = Color.Gray;
            // BindPrice reads the top buttons, which now include the new choice.
            BindPrice();
            // Completing the set submits it without pressing Add. Example: with dishNum 3 and one
            // single-option group auto-selected, picking options in two other groups makes the
            // count 3 and calls AddDish, which then resets the form.
            if (_dtbound.Select("Selected=1").Length == _dishNum)
            {
                AddDish();
            }
            Scrollbar();
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        private void BindDishButton(ComboButton dish, string topText, string topText2, string brText, Color color)
        {

            // LocalBean.Gc(87, "IntFlag") selects the caption layout. When it is DBNull, when the
            // two names match after trimming, or when the second name is empty, only topText
            // shows, in a 30-pixel band. Otherwise 3 shows both names in two 15-pixel bands, 1
            // shows only the first and 2 only the second. Any other value leaves the caption
            // properties as they were.
            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || topText.Trim() == topText2.Trim() || topText2.Equals(""))
            {
                dish.TopText = topText;
                dish.BTopHeight = 30;
                dish.BTopHeight2 = 0;
            }
            else
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 3:
                        dish.TopText = topText;
                        dish.TopText2 = topText2;
                        dish.BTopHeight = 15;
                        dish.BTopHeight2 = 15;
                        break;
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
                    default:
                        break;
                }
            }
            dish.Visible = true;
            dish.View = true;
            // An empty or zero price leaves the price text empty, and BindPrice skips empty text.
            // Other values are reformatted with two decimals, so "12.5" becomes "12.50". Parsing
            // uses the current culture.
            dish.BrText = Convert.ToDecimal(brText=="" ? "0" : brText).Equals(0) ? "" : string.Format("{0:F2}", Convert.ToDecimal(brText));
            dish.BRightHeight = 15;
            // The same top button is rebound on every choice, so removing the handler before
            // adding it keeps exactly one BtDishClick subscription. Without the removal, one click
            // would run the handler once per earlier binding.
            dish.MouseClick -= BtDishClick;
            dish.MouseClick += BtDishClick;
            dish.ButtonColor = color;
        }

        private void BindPrice()
        {
            // Rebuilds the total from the price text of visible top buttons rather than from the
            // table, so it matches what is displayed. Example: btn_Dish1 showing 12.50, btn_Dish2
            // showing no price and btn_Dish3 hidden with 4.00 give 12.50.
            _price = 0;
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
            if (!btn_Dish5.BrText.Equals("") && btn_Dish5.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish5.BrText);

            }
            if (!btn_Dish6.BrText.Equals("") && btn_Dish6.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish6.BrText);

            }
            if (!btn_Dish7.BrText.Equals("") && btn_Dish7.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish7.BrText);

            }
            if (!btn_Dish8.BrText.Equals("") && btn_Dish8.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish8.BrText);

            }
            if (!btn_Dish9.BrText.Equals("") && btn_Dish9.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish9.BrText);

            }
            if (!btn_Dish10.BrText.Equals("") && btn_Dish10.Visible)
            {
                _price += Convert.ToDecimal(btn_Dish10.BrText);

            }
            if (_price != 0)
            {
                lb_price.Text = string.Format("{0:F2}", _price);

                lb_price.Visible = true;
            }
            else
            {
                lb_price.Visible = false;
            }
        }

        private ComboButton CreateSuiteButton(int i)
        {
            // Builds the option button for table row i. Its name, Suite + Index + '-' + row, is
            // the only link back to the row: the click handlers and AddDish split on '-' and read
            // the second part, so Suite2-5 means row 5 of group 2. A zero Price leaves the price
            // text empty. Any other value is formatted with two decimals, and Price must be
            // convertible to decimal here.
            ComboButton btn_Dish = new ComboButton
            {
                Name = "Suite" + _dtbound.Rows[i]["Index"] + "-" + i,
                BrText = Convert.ToDecimal(_dtbound.Rows[i]["Price"]).Equals(0) ? "" : String.Format("{0:F2}", _dtbound.Rows[i]["Price"]),
                BTopHeight = 30,
                BRightHeight = 15,
                ButtonColor = BuildBtBackColor(_dtbound, i),
                Margin = new Padding(0),
                Visible = true,

            };
            
            // The caption rules follow BindDishButton, except that the fallback shows DisplayName
            // instead of the first name, and an empty second name does not by itself force the
            // fallback.
            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || _dtbound.Rows[i]["NameLanguage1"].ToString().Trim() == _dtbound.Rows[i]["NameLanguage2"].ToString().Trim())
            {
                btn_Dish.TopText = _dtbound.Rows[i]["DisplayName"].ToString();
                btn_Dish.BTopHeight = 30;
                btn_Dish.BTopHeight2 = 0;
            }
            else
            {
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 3:
                        btn_Dish.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        btn_Dish.TopText2 = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        btn_Dish.BTopHeight = 15;
                        btn_Dish.BTopHeight2 = 15;
                        break;
                    case 1:
                        btn_Dish.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        btn_Dish.BTopHeight = 30;
                        btn_Dish.BTopHeight2 = 0;
                        break;
                    case 2:
                        btn_Dish.TopText = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        btn_Dish.BTopHeight = 30;
                        btn_Dish.BTopHeight2 = 0;
                        break;
                    default:
                        break;
                }
            }
            // Option buttons are created anew on each load and Clear empties the panels first, so
            // one subscription per button is enough.
            btn_Dish.MouseClick += BtSuiteClick;
            return btn_Dish;
        }
        #endregion

        #region 事件处理

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Hides rather than closes the form, so it can be loaded again with InitSuiteDish.
            // Because FormClosed does not fire, the DelegateBiz handlers stay attached. Clear
            // empties the option area before the form is hidden.
            Clear();
            Hide();
            DelegateBiz.CloseSideDish();
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            AddDish();
        }


        /// <summary>
        /// 添加到订单
        /// </summary>
        private void AddDish()
        {
            // Submits the current selection and resets the form for another set. Clone copies only
            // the schema, so the selected rows are added below, and the table name is assigned to
            // the copy explicitly.
            DataTable dtTemp = _dtbound.Clone();
            dtTemp.TableName = _dtbound.TableName;
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (Convert.ToInt32(_dtbound.Rows[i]["Selected"]) == 1)
                {
                    // ItemArray gives the row's values, so the new rows belong only to dtTemp and
                    // later changes to Selected in _dtbound do not affect them.
                    dtTemp.Rows.Add(_dtbound.Rows[i].ItemArray);
                }
            }
            // _price is passed on here, before it is zeroed further down.
            DisplayControlBiz.DisplayWrite(1, _price);
            // The returned id becomes the current order detail only when it is nonzero. A zero
            // result leaves OrdersBean.OrderDetailId unchanged, and that value is what
            // SetDishEdited receives in edit mode.
            OrdersBean.TempDishId = DishBiz.InsertSuiteDish(dtTemp, _orderDetailId);
            if (OrdersBean.TempDishId != 0)
            {
                OrdersBean.OrderDetailId = OrdersBean.TempDishId;
            }
            if (_isEdit)
            {
                DishBiz.SetDishEdited(OrdersBean.OrderDetailId);
            }
            DelegateBiz.SendDish();
            // Clears every selection so the following set starts empty; the top buttons are hidden
            // next to match.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    _dtbound.Rows[i]["Selected"] = 0;
                }
            }
            //重置头菜
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            btn_Dish5.Visible = false;
            btn_Dish6.Visible = false;
            btn_Dish7.Visible = false;
            btn_Dish8.Visible = false;
            btn_Dish9.Visible = false;
            btn_Dish10.Visible = false;

            _orderDetailId = 0;
            _price = 0;
            _isEdit = false;
            // With _isEdit now false, InitDish selects the single-option groups again and shows
            // them on the top buttons, as on a fresh load. _price is zeroed first because InitDish
            // only adds to it.
            InitDish();
            //重置褒菜

            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                // For each table row, this finds its option button by matching the row number in
                // the name and redraws it. It is gray and disabled when InitDish has just selected
                // it again, and enabled with its own color otherwise. Single-option groups are
                // hidden again because their only option is selected.
                int index;
                int index3 = Convert.ToInt32(_dtbound.Rows[i]["Index"]);
                switch (index3)
                {
                    case 1:
                        foreach (ComboButton btnDish1 in _flIndex1.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=1").Length == 1)
                                {
                                    _lb1.Visible = false;
                                    _flIndex1.Visible = false;
                                }
                            }
                        }
                        break;
                    case 2:
                        foreach (ComboButton btnDish1 in _flIndex2.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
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
                        foreach (ComboButton btnDish1 in _flIndex3.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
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
                        foreach (ComboButton btnDish1 in _flIndex4.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=4").Length == 1)
                                {
                                    _lb4.Visible = false;
                                    _flIndex4.Visible = false;
                                }
                            }
                        }
                        break;
                    case 5:
                        foreach (ComboButton btnDish1 in _flIndex5.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=5").Length == 1)
                                {
                                    _lb5.Visible = false;
                                    _flIndex5.Visible = false;
                                }
                            }
                        }
                        break;
                    case 6:
                        foreach (ComboButton btnDish1 in _flIndex6.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=6").Length == 1)
                                {
                                    _lb6.Visible = false;
                                    _flIndex6.Visible = false;
                                }
                            }
                        }
                        break;
                    case 7:
                        foreach (ComboButton btnDish1 in _flIndex7.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=7").Length == 1)
                                {
                                    _lb7.Visible = false;
                                    _flIndex7.Visible = false;
                                }
                            }
                        }
                        break;
                    case 8:
                        foreach (ComboButton btnDish1 in _flIndex8.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=8").Length == 1)
                                {
                                    _lb8.Visible = false;
                                    _flIndex8.Visible = false;
                                }
                            }
                        }
                        break;
                    case 9:
                        foreach (ComboButton btnDish1 in _flIndex9.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=9").Length == 1)
                                {
                                    _lb9.Visible = false;
                                    _flIndex9.Visible = false;
                                }
                            }
                        }
                        break;
                    case 10:
                        foreach (ComboButton btnDish1 in _flIndex10.Controls)
                        {
                            index = Convert.ToInt32(btnDish1.Name.Split('-')[1]);
                            if (i == index)
                            {
                                if (_dtbound.Rows[index]["Selected"].Equals(1))
                                {
                                    btnDish1.ButtonColor = Color.Gray;
                                    btnDish1.Enabled = false;
                                }
                                else
                                {
                                    btnDish1.Enabled = true;
                                    btnDish1.ButtonColor = BuildBtBackColor(_dtbound, index);
                                }
                                if (_dtbound.Select("Index=10").Length == 1)
                                {
                                    _lb10.Visible = false;
                                    _flIndex10.Visible = false;
                                }
                            }
                        }
                        break;

                }
            } 
            // This is true afterwards whenever a single-option group exists, since those rows were
            // selected again.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0; 
            Scrollbar();
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
            }
            else
            {
                CloseSuiteSideDish();
            }
        }
        #endregion
        #region 公用方法


        private void Clear()
        {
            // Resets the order detail id and price and empties the option area. _isEdit and
            // _dtbound are left for InitSuiteDish to set.
            _orderDetailId = 0;
            _price = 0;
            // Separators are removed individually and then Controls.Clear detaches the rest.
            // Controls.Clear does not dispose controls, so the separators and panels stay usable
            // for the next load.
            fl_SuiteDish.Controls.Remove(_lb1);
            fl_SuiteDish.Controls.Remove(_lb2);
            fl_SuiteDish.Controls.Remove(_lb3);
            fl_SuiteDish.Controls.Remove(_lb4);
            fl_SuiteDish.Controls.Remove(_lb5);
            fl_SuiteDish.Controls.Remove(_lb6);
            fl_SuiteDish.Controls.Remove(_lb7);
            fl_SuiteDish.Controls.Remove(_lb8);
            fl_SuiteDish.Controls.Remove(_lb9);
            fl_SuiteDish.Controls.Remove(_lb10);
            fl_SuiteDish.Controls.Clear();
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            btn_Dish5.Visible = false;
            btn_Dish6.Visible = false;
            btn_Dish7.Visible = false;
            btn_Dish8.Visible = false;
            btn_Dish9.Visible = false;
            btn_Dish10.Visible = false;
            // Empties each group panel of its option buttons so the next InitSuitDish starts from
            // empty panels.
            Common.ControlClear(_flIndex1.Controls, true);
            Common.ControlClear(_flIndex2.Controls, true);
            Common.ControlClear(_flIndex3.Controls, true);
            Common.ControlClear(_flIndex4.Controls, true);
            Common.ControlClear(_flIndex5.Controls, true);
            Common.ControlClear(_flIndex6.Controls, true);
            Common.ControlClear(_flIndex7.Controls, true);
            Common.ControlClear(_flIndex8.Controls, true);
            Common.ControlClear(_flIndex9.Controls, true);
            Common.ControlClear(_flIndex10.Controls, true);
        }
        /// <summary>
        /// 创建按钮颜色
        /// </summary>
        /// <param name="dtPage"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private static Color BuildBtBackColor(DataTable dtPage, int i)
        {
            // Reads the Color column when it exists and is not empty. The first character is
            // dropped, FF is put in front as the alpha byte and the rest is parsed as hexadecimal.
            // Example: "#3366CC" becomes "FF3366CC", which Convert.ToInt32 with base 16 reads as a
            // negative Int32; FromArgb takes its bits as opaque 0x3366CC. The value therefore
            // needs one leading character and six hex digits. Without a value, DarkSlateBlue is
            // used.
            return dtPage.Columns.Contains("Color") && dtPage.Rows[i]["Color"].ToString().Length > 0 ?
                Color.FromArgb(Convert.ToInt32("FF" + dtPage.Rows[i]["Color"].ToString().Remove(0, 1), 16))
                                   : Color.DarkSlateBlue;
        }

        private int GetRows(int i, DataTable dtbound)
        {
            // Returns how many rows of five buttons the group of row i needs, rounding up.
            // Example: 7 options give 1.4, which has a fraction, so 7/5 + 1 = 2; 10 options give
            // exactly 2.0, so 2. The group always contains row i, so the result is at least 1.
            const int columns = 5;
            return
                (Convert.ToDouble(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length)
                    / Convert.ToDouble(columns)) % 1 > 0
                        ? Convert.ToInt32(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length)
                            / columns + 1
                        : Convert.ToInt32(
                            Convert.ToDouble(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length)
                                / Convert.ToDouble(columns));
        }

        private void BtPreClick(object sender, EventArgs e)
        {
            // One press of Up calls Common.PageChange on fl_SuiteDish's handle fifty times with
            // direction 0; BtNextClick does the same with 1 for Down.
            for (int i = 0; i < 50; i++)
            {
                Common.PageChange(fl_SuiteDish.Handle, 0);
            }

        }

        private void BtNextClick(object sender, EventArgs e)
        {
            for (int i = 0; i < 50; i++)
            {
                Common.PageChange(fl_SuiteDish.Handle, 1);
            }
        }

        private void Scrollbar()
        {
            // Shows Up and Down only when the summed heights of all separators and group panels
            // exceed 463 pixels. Hidden controls keep their Height, so the nine 5-pixel separators
            // always add 45 and hidden single-option panels still add 57. Example: three groups of
            // seven options give 3 × 114 + 45 = 387, so the buttons stay hidden; five such groups
            // give 615, so they appear.
            if (_flIndex1.Height + _flIndex2.Height + _flIndex3.Height + _flIndex4.Height + _flIndex5.Height +
                _flIndex6.Height + _flIndex7.Height + _flIndex8.Height + _flIndex9.Height + _flIndex10.Height +
                _lb1.Height + _lb2.Height + _lb3.Height + _lb4.Height + _lb5.Height +
                _lb6.Height + _lb7.Height + _lb8.Height + _lb9.Height + _lb10.Height <= 463)
            {
                bt_pre.Visible = bt_next.Visible = false;
            }
            else
            {
                bt_pre.Visible = bt_next.Visible = true;
            }
        }

        private void BtSideDishClick(object sender, EventArgs e)
        {
            if (_sdd == null)
            {
                return;
            }
            // Toggles the side-dish window: it is hidden when visible, and otherwise the list is
            // reloaded and shown, which has no effect when the list is empty.
            if (_sdd.Visible)
            {
                CloseSuiteSideDish();
                
            }
            else
            {
                OpenSuiteSideDish();
            }
        }

        /// <summary>
        /// 关闭子菜单(由上层窗体调用)
        /// </summary>
        private int CloseSuiteSideDish()
        {
            // Returns 1 only when it hides a window that was visible, and 0 when there was nothing
            // to hide.
            if (_sdd!=null)
            {
                if (_sdd.Visible)
                {
                    _sdd.Hide();
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            return 0;
        }
        /// <summary>
        /// 打开子菜单(由下层窗体调用)
        /// </summary>
        private void OpenSuiteSideDish()
        {
            // Reloads the side-dish list on each call. With no rows the window is left as it was,
            // so it stays hidden if it was hidden. TopMost is set after Show so the window sits
            // above non-topmost windows, including this borderless form.
            DataTable dt = DishBiz.GetSubDishList();
            if (dt.Rows.Count != 0)
            {
                _sdd.Init(dt);
                _sdd.Show();
                _sdd.TopMost = true;
            }
        }
        #endregion

        private void label1_Click(object sender, EventArgs e)
        {

        }

    }
}
