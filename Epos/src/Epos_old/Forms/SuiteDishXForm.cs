/*
 * Lets the user build a multi-slot suite dish from a DataTable of candidate rows and submits the
 * chosen rows as one order line. Each row's Index column names a slot from 1 to 4, and its
 * Selected column marks the current pick. InitSuiteDish resets the form and fills two areas: four
 * top ComboButtons that show the current pick per slot, and below them a separator and a flow
 * panel of candidate buttons for each slot. Clicking a candidate fills its slot, and clicking a
 * top button empties it. Both handlers keep the table's Selected values, the button states and the
 * price label in step. AddDish runs when Add is pressed or when every slot is filled; it writes
 * the selected rows through DishBiz and then resets the form for the next suite.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using EposControl;

namespace Epos_old.Forms
{
    public partial class SuiteDishXForm : Form
    {
        /// <summary>
        /// Running total of the visible top buttons' prices. InitDish adds to it and BindPrice
        /// rebuilds it. AddDish passes it to the display, so it must be current before AddDish
        /// runs.
        /// </summary>
        decimal _price;
        /// <summary>
        /// Candidate rows supplied by the caller. The form changes their Selected values in place
        /// and disposes the table when the form itself is disposed. Selected is tested with
        /// Equals(1) in most places, so it only matches when the column holds a boxed Int32.
        /// </summary>
        DataTable _dtbound;
        /// <summary>
        /// Order line to overwrite on submit. It is 0 for a new suite, and InsertSuiteDish receives
        /// it unchanged.
        /// </summary>
        int _orderDetailId;
        /// <summary>
        /// True when the caller passed rows that were already selected. It switches InitDish to
        /// keep those picks, labels the Add button "Edit" and makes AddDish mark the order line as
        /// edited.
        /// </summary>
        bool _isEdit;

        /// <summary>
        /// Side-dish window, shown or hidden by OpenSuiteSideDish and CloseSuiteSideDish.
        /// </summary>
        private readonly SuiteSideDish _sdd = new SuiteSideDish(680, 0);
        /// <summary>
        /// Thin gray separators drawn above each slot's candidate panel. InitFl sets them to 600×5
        /// and hides them until the slot has candidates.
        /// </summary>
        readonly Label _lb1 = new Label();
        readonly Label _lb2 = new Label();
        readonly Label _lb3 = new Label();
        readonly Label _lb4 = new Label();
        /// <summary>
        /// One panel per slot holding that slot's candidate buttons. They are created once and
        /// reused across InitSuiteDish calls, and InitSuitDish sets their height from the candidate
        /// count.
        /// </summary>
        readonly FlowLayoutPanel _flIndex1 = new FlowLayoutPanel();
        readonly FlowLayoutPanel _flIndex2 = new FlowLayoutPanel();
        readonly FlowLayoutPanel _flIndex3 = new FlowLayoutPanel();
        readonly FlowLayoutPanel _flIndex4 = new FlowLayoutPanel();
        /// <summary>
        /// Number of selected rows that makes a suite complete. BtSuiteClick submits automatically
        /// when the count reaches it.
        /// </summary>
        int _dishNum;

        public SuiteDishXForm()
        {
            InitializeComponent();
            // The form subscribes to these static events here and unsubscribes in
            // SuiteDishXFormClose. Without that pairing, a closed form would stay reachable
            // through DelegateBiz.
            DelegateBiz.CloseSuiteSideDish += CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish += OpenSuiteSideDish;
            Disposed += SuiteDishFormDisposed;
        }
        
        /// <summary>
        /// The separators and slot panels are created in field initializers rather than by the
        /// designer. Clear detaches them from fl_SuiteDish, so they are disposed here explicitly.
        /// The last table handed to InitSuiteDish is also disposed here.
        /// </summary>
        void SuiteDishFormDisposed(object sender, EventArgs e)
        {
            if (_dtbound != null) _dtbound.Dispose();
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
        /// Undoes the subscriptions made in the constructor when the form closes.
        /// </summary>
        void SuiteDishXFormClose(object sender, EventArgs e)
        {
            DelegateBiz.CloseSuiteSideDish -= CloseSuiteSideDish;
            DelegateBiz.OpenSuiteSideDish -= OpenSuiteSideDish;
        }

        /// <summary>
        /// build interface
        /// </summary>
        public void InitSuiteDish(DataTable dtbound, int dishNum, int orderDetailId = 0)
        {
            // Clear runs first, and it zeroes _orderDetailId and _price. The new values are
            // therefore assigned only after it.
            Clear();
            _orderDetailId = orderDetailId;
            _dishNum = dishNum;
            _dtbound = dtbound;
            // Edit mode is decided from the caller's selections before InitDish auto-selects
            // single-candidate slots. Deciding it afterwards would turn any suite with a fixed
            // slot into an edit.
            _isEdit = dtbound.Select("Selected=1").Length > 0;
            // Order matters here. InitDish settles the Selected values, which InitSuitDish reads
            // to grey out chosen candidates, and Scrollbar needs the panel heights set by
            // InitSuitDish.
            InitFl();
            InitDish();
            InitSuitDish();
            Scrollbar();
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
            // The side-dish window opens when OrdersBean.SubDishNum is greater than
            // OrderSubDishNum. Otherwise it is hidden.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
                return;
            }
            CloseSuiteSideDish();
        }

        private void InitFl()
        {
            // Each separator is 600 wide and each panel 605, and fl_SuiteDish is 675 wide. Two of
            // them cannot share a line, so every separator and panel wraps onto its own row.
            _lb1.Width = _lb2.Width = _lb3.Width = _lb4.Width = 600;
            _lb1.Height = _lb2.Height = _lb3.Height = _lb4.Height = 5;

            _lb1.Visible = _lb2.Visible = _lb3.Visible = _lb4.Visible = false;
            _lb1.BackColor = _lb2.BackColor = _lb3.BackColor = _lb4.BackColor = Color.Gray;

            _flIndex1.Visible = _flIndex2.Visible = _flIndex3.Visible = _flIndex4.Visible = false;
            _flIndex1.Width = _flIndex2.Width = _flIndex3.Width = _flIndex4.Width = 605;
            // A height of 0 keeps a slot with no candidates out of the Scrollbar total.
            _flIndex1.Height = _flIndex2.Height = _flIndex3.Height = _flIndex4.Height = 0;
        }

        /// <summary>
        /// Fills the top buttons and the price from the table. When not editing, a row is
        /// auto-selected only if it is the sole candidate in its slot. When editing, only rows
        /// already marked Selected are shown.
        /// </summary>
        private void InitDish()
        {
            btn_Add.Text = _isEdit ? "Edit" : "Add";
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                // && binds tighter than ||, so this reads as (single candidate in slot and not
                // editing) or (editing and row already selected). Rows that satisfy neither are
                // skipped.
                if (!(_dtbound.Select("Index=" + _dtbound.Rows[i]["Index"]).Length == 1 && _isEdit.Equals(false)
                    || _isEdit && _dtbound.Rows[i]["Selected"].Equals(1)))
                {
                    continue;
                }
                // Marks the row as chosen so that InitSuitDish greys its candidate button and
                // AddDish includes it.
                _dtbound.Rows[i]["Selected"] = 1;
                switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                {
                    case 1:
                        BindDishButton(btn_Dish1, _dtbound.Rows[i]["NameLanguage1"].ToString(), _dtbound.Rows[i]["NameLanguage2"].ToString(), _dtbound.Rows[i]["Price"].ToString(), BuildBtBackColor(_dtbound, i));
                        // An empty-string Price counts as 0. Example: prices 3.5 and 2 in slots 1
                        // and 2 give _price 5.5, which is displayed as "5.50".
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
                }
            }
            // A zero total hides the price label instead of showing 0.00.
            if (_price != 0)
            {
                lb_price.Text = string.Format("{0:F2}", _price);
                lb_price.Visible = true;
                return;
            }
            lb_price.Visible = false;
        }

        /// <summary>
        /// Creates one candidate button per row and places it in its slot's panel. A chosen row's
        /// button is disabled and gray. A slot whose only candidate is already chosen has its
        /// separator and panel hidden, since there is nothing else to pick.
        /// </summary>
        private void InitSuitDish()
        {
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                ComboButton cb = CreateSuiteButton(i);
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    cb.Enabled = false;
                    cb.ButtonColor = Color.Gray;
                }
                switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                {
                    case 1:
                        _lb1.Visible = true;
                        _flIndex1.Controls.Add(cb);
                        // The height is recomputed for every row of the slot, but it only depends
                        // on the slot's candidate count. Example: 5 candidates give 2 rows of
                        // four, so the height is 114.
                        _flIndex1.Height = 57 * GetRows(i, _dtbound);
                        _flIndex1.Visible = true;
                        if (_dtbound.Select("Index=1").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb1.Visible = false;
                            _flIndex1.Visible = false;
                        }
                        break;
                    case 2:
                        _lb2.Visible = true;
                        _flIndex2.Controls.Add(cb);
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
                        _flIndex3.Controls.Add(cb);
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
                        _flIndex4.Controls.Add(cb);
                        _flIndex4.Height = 57 * GetRows(i, _dtbound);
                        _flIndex4.Visible = true;
                        if (_dtbound.Select("Index=4").Length == 1 && _dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            _lb4.Visible = false;
                            _flIndex4.Visible = false;
                        }
                        break;
                }
            }
            // Adding in this order stacks the slots vertically as separator 1, panel 1, separator
            // 2, panel 2, and so on.
            fl_SuiteDish.Controls.Add(_lb1);
            fl_SuiteDish.Controls.Add(_flIndex1);
            fl_SuiteDish.Controls.Add(_lb2);
            fl_SuiteDish.Controls.Add(_flIndex2);
            fl_SuiteDish.Controls.Add(_lb3);
            fl_SuiteDish.Controls.Add(_flIndex3);
            fl_SuiteDish.Controls.Add(_lb4);
            fl_SuiteDish.Controls.Add(_flIndex4);
        }

        #region actions

        #region dish

        /// <summary>
        /// Handles a click on a top button and empties that slot. It frees the slot's chosen
        /// candidate, shows the slot again if it was hidden as a single-candidate slot, and hides
        /// the top button. BindPrice then drops that slot's price from the total.
        /// </summary>
        void BtDishClick(object sender, EventArgs e)
        {
            var cb = (ComboButton)sender;
            // The slot number is taken from the last character of the button name, so btn_Dish3
            // gives 3. This works only for single-digit slot numbers.
            int index = Convert.ToInt32(cb.Name.Substring(cb.Name.Length - 1, 1));
            switch (index)
            {
                case 1:
                    foreach (ComboButton stcb in _flIndex1.Controls)
                    {
                        // Candidate names have the form "Suite{Index}-{row}", so the part after
                        // the dash is the row position in _dtbound. Example: "Suite2-7" refers to
                        // row 7.
                        int i = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[i]["Selected"] = 0;
                        stcb.Enabled = true;
                        // Restores the row's own color in place of the gray used for chosen
                        // buttons.
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, i);
                    }
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = true;
                        _flIndex1.Visible = true;
                    }
                    break;
                case 2:
                    foreach (ComboButton stcb in _flIndex2.Controls)
                    {
                        int i = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[i]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[i]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, i);
                    }
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = true;
                        _flIndex2.Visible = true;
                    }
                    break;
                case 3:
                    foreach (ComboButton stcb in _flIndex3.Controls)
                    {
                        int i = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[i]["Selected"]) != 1)
                        {
                            continue;
                        }
                        _dtbound.Rows[i]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, i);
                    }
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = true;
                        _flIndex3.Visible = true;
                    }
                    break;
                case 4:
                    foreach (ComboButton stcb in _flIndex4.Controls)
                    {
                        int i = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (Convert.ToInt32(_dtbound.Rows[i]["Selected"]) != 1)
                        {
                            continue;
                        }
                        _dtbound.Rows[i]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, i);
                    }
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = true;
                        _flIndex4.Visible = true;
                    }
                    break;
            }
            // BindPrice sums only visible top buttons, so hiding this button must happen before
            // the price is recomputed.
            cb.Visible = false;

            BindPrice();
            Scrollbar();
            // Add stays disabled until at least one row is selected.
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }

        #endregion

        #region suit
        /// <summary>
        /// Handles a click on a candidate button. It first frees any other chosen candidate in the
        /// same slot, because each slot holds one pick. It then copies the clicked button's texts,
        /// price and color to the slot's top button.
        /// </summary>
        void BtSuiteClick(object sender, EventArgs e)
        {
            var cb = (ComboButton)sender;
            int i = Convert.ToInt32(cb.Name.Split('-')[1]);
            // The slot comes from the table row, not from the button name, so the row position is
            // the only part of the name used here.
            int index = Convert.ToInt32(_dtbound.Rows[i]["Index"]);
            switch (index)
            {
                case 1:
                    foreach (ComboButton stcb in _flIndex1.Controls)
                    {
                        int j = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[j]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[j]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, j);
                    }
                    // The top button takes cb.ButtonColor before cb is greyed on the next lines.
                    // Swapping the order would paint the top button gray.
                    BindDishButton(btn_Dish1, cb.TopText, cb.TopText2, cb.BrText, cb.ButtonColor);
                    cb.Enabled = false;
                    cb.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=1").Length == 1)
                    {
                        _lb1.Visible = false;
                        _flIndex1.Visible = false;
                    }
                    break;
                case 2:
                    foreach (ComboButton stcb in _flIndex2.Controls)
                    {
                        int j = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[j]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[j]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, j);
                    }
                    BindDishButton(btn_Dish2, cb.TopText, cb.TopText2, cb.BrText, cb.ButtonColor);
                    cb.Enabled = false;
                    cb.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=2").Length == 1)
                    {
                        _lb2.Visible = false;
                        _flIndex2.Visible = false;
                    }
                    break;
                case 3:
                    foreach (ComboButton stcb in _flIndex3.Controls)
                    {
                        int j = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[j]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[j]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, j);
                    }
                    BindDishButton(btn_Dish3, cb.TopText, cb.TopText2, cb.BrText, cb.ButtonColor);
                    cb.Enabled = false;
                    cb.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=3").Length == 1)
                    {
                        _lb3.Visible = false;
                        _flIndex3.Visible = false;
                    }
                    break;
                case 4:
                    foreach (ComboButton stcb in _flIndex4.Controls)
                    {
                        int j = Convert.ToInt32(stcb.Name.Split('-')[1]);
                        if (!_dtbound.Rows[j]["Selected"].Equals(1))
                        {
                            continue;
                        }
                        _dtbound.Rows[j]["Selected"] = 0;
                        stcb.Enabled = true;
                        stcb.ButtonColor = BuildBtBackColor(_dtbound, j);
                    }
                    BindDishButton(btn_Dish4, cb.TopText, cb.TopText2, cb.BrText, cb.ButtonColor);
                    cb.Enabled = false;
                    cb.ButtonColor = Color.Gray;
                    if (_dtbound.Select("Index=4").Length == 1)
                    {
                        _lb4.Visible = false;
                        _flIndex4.Visible = false;
                    }
                    break;
            }
            // The clicked row is marked only after the loop. Marking it earlier would let the
            // loop's deselect step clear it again.
            _dtbound.Rows[i]["Selected"] = 1;
            cb.Enabled = false;
            cb.ButtonColor = Color.Gray;
            BindPrice();
            // Submits automatically once enough slots are filled. Example: with _dishNum 3, the
            // third pick calls AddDish without pressing Add.
            if (_dtbound.Select("Selected=1").Length == _dishNum)
            {
                AddDish();
            }
            Scrollbar();
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
        }
        #endregion

        #endregion

        #region controller
        /// <summary>
        /// Shows a dish on a top button in one or two languages, depending on the IntFlag setting.
        /// If IntFlag is DBNull, the names match after trimming, or the second name is empty, only
        /// topText is shown at full height. Flag 1 shows the first name, flag 2 the second, and
        /// flag 3 stacks both at height 15 each. Any other flag leaves the texts unchanged.
        /// </summary>
        void BindDishButton(ComboButton dish, string topText, string topText2, string brText, Color color)
        {
            if (LocalBean.Gc(Setting.LANGUAGE, "IntFlag").Equals(DBNull.Value)
                || topText.Trim() == topText2.Trim()
                || topText2.Equals(""))
            {
                dish.TopText = topText;
                dish.BTopHeight = 30;
                dish.BTopHeight2 = 0;
            }
            else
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
            dish.Visible = true;
            dish.View = true;
            // An empty price counts as 0, and a zero price leaves BrText blank, which BindPrice
            // then skips. Example: "12.5" becomes "12.50".
            dish.BrText = Convert.ToDecimal(brText == "" ? "0" : brText) != 0 ? string.Format("{0:F2}", Convert.ToDecimal(brText)) : "";

            dish.Width = dish.BWidth = 150;
            dish.BTopWidth = dish.BTopWidth = 140;
            dish.BRightHeight = 15;
            dish.BRightWidth = 62;
            dish.MouseClick += BtDishClick;
            // The color is applied last, after size and text settings, from the value passed in by
            // the caller.
            dish.ButtonColor = color;
        }

        /// <summary>
        /// Rebuilds the total from the prices on the visible top buttons rather than from the
        /// table. A blank BrText means the price was zero.
        /// </summary>
        void BindPrice()
        {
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
            if (_price != 0)
            {
                lb_price.Text = string.Format("{0:F2}", _price);
                lb_price.Visible = true;
                return;
            }
            lb_price.Visible = false;
        }

        /// <summary>
        /// Builds a candidate button for row i. Its name encodes the slot and the row, and the
        /// click handlers parse it back. Unlike BindDishButton, the single-line case shows
        /// DisplayName, and it is used only when IntFlag is DBNull or the two names match.
        /// </summary>
        private ComboButton CreateSuiteButton(int i)
        {
            var cb = new ComboButton
            {
                Name = "Suite" + _dtbound.Rows[i]["Index"] + "-" + i,
                BrText = Convert.ToDecimal(_dtbound.Rows[i]["Price"]) != 0 ? string.Format("{0:F2}", _dtbound.Rows[i]["Price"]) : "",
                Width = 150,
                BWidth = 150,
                BTopWidth = 140,
                BTopHeight = 30,
                BRightHeight = 15,
                BRightWidth = 62,
                ButtonColor = BuildBtBackColor(_dtbound, i),
                Margin = new Padding(0),
                Visible = true
            };
            if (LocalBean.Gc(Setting.LANGUAGE, "IntFlag").Equals(DBNull.Value)
                || _dtbound.Rows[i]["NameLanguage1"].ToString().Trim() == _dtbound.Rows[i]["NameLanguage2"].ToString().Trim())
            {
                cb.TopText = _dtbound.Rows[i]["DisplayName"].ToString();
                cb.BTopHeight = 30;
                cb.BTopHeight2 = 0;
            }
            else
                switch (Convert.ToInt32(LocalBean.Gc(Setting.LANGUAGE, "IntFlag")))
                {
                    case 1:
                        cb.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        cb.BTopHeight = 30;
                        cb.BTopHeight2 = 0;
                        break;
                    case 2:
                        cb.TopText = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        cb.BTopHeight = 30;
                        cb.BTopHeight2 = 0;
                        break;
                    case 3:
                        cb.TopText = _dtbound.Rows[i]["NameLanguage1"].ToString();
                        cb.TopText2 = _dtbound.Rows[i]["NameLanguage2"].ToString();
                        cb.BTopHeight = 15;
                        cb.BTopHeight2 = 15;
                        break;
                }
            cb.MouseClick += BtSuiteClick;
            return cb;
        }

        /// <summary>
        /// Clears the panels, hides the form and raises DelegateBiz.CloseSideDish. The table and
        /// selection state are kept until the next InitSuiteDish call.
        /// </summary>
        void BtnCloseClick(object sender, EventArgs e)
        {
            Clear();
            Hide();
            DelegateBiz.CloseSideDish();
        }
        #endregion

        void BtnAddClick(object sender, EventArgs e)
        {
            AddDish();
        }

        /// <summary>
        /// Submits the selected rows as one suite, then resets the form for the next one. Rows are
        /// copied into a clone of the table, so the insert only ever sees selected rows.
        /// </summary>
        void AddDish()
        {
            // Clone copies the columns but no rows, so only the rows added below reach
            // InsertSuiteDish.
            var dt = _dtbound.Clone();
            dt.TableName = _dtbound.TableName;
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (Convert.ToInt32(_dtbound.Rows[i]["Selected"]) == 1)
                {
                    dt.Rows.Add(_dtbound.Rows[i].ItemArray);
                }
            }
            // The total is passed to DisplayControlBiz.DisplayWrite before the insert, so it must
            // already reflect the current picks.
            DisplayControlBiz.DisplayWrite(1, _price);
            // A return of 0 leaves OrdersBean.OrderDetailId unchanged. SetDishEdited then uses
            // that older id.
            OrdersBean.TempDishId = DishBiz.InsertSuiteDish(dt, _orderDetailId);
            if (OrdersBean.TempDishId != 0)
            {
                OrdersBean.OrderDetailId = OrdersBean.TempDishId;
            }
            if (_isEdit)
            {
                DishBiz.SetDishEdited(OrdersBean.OrderDetailId);
            }

            DelegateBiz.SendDish();

            // Clears every pick so the next suite starts empty. InitDish below then re-selects
            // slots that have a single candidate, because _isEdit is now false.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                if (_dtbound.Rows[i]["Selected"].Equals(1))
                {
                    _dtbound.Rows[i]["Selected"] = 0;
                }
            }
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            _orderDetailId = 0;
            _price = 0;
            _isEdit = false;
            InitDish();

            // Brings every candidate button back in line with the Selected values that InitDish
            // just rebuilt. Single-candidate slots are hidden again because their only choice is
            // auto-selected.
            for (int i = 0; i < _dtbound.Rows.Count; i++)
            {
                switch (Convert.ToInt32(_dtbound.Rows[i]["Index"]))
                {
                    case 1:
                        foreach (ComboButton cb in _flIndex1.Controls)
                        {
                            if (i != Convert.ToInt32(cb.Name.Split('-')[1])) continue;
                            if (_dtbound.Rows[i]["Selected"].Equals(1))
                            {
                                cb.ButtonColor = Color.Gray;
                                cb.Enabled = false;
                            }
                            else
                            {
                                cb.Enabled = true;
                                cb.ButtonColor = BuildBtBackColor(_dtbound, i);
                            }
                            if (_dtbound.Select("Index=1").Length == 1)
                            {
                                _lb1.Visible = false;
                                _flIndex1.Visible = false;
                            }

                        }
                        break;
                    case 2:
                        foreach (ComboButton cb in _flIndex2.Controls)
                        {
                            if (i != Convert.ToInt32(cb.Name.Split('-')[1])) continue;
                            if (_dtbound.Rows[i]["Selected"].Equals(1))
                            {
                                cb.ButtonColor = Color.Gray;
                                cb.Enabled = false;
                            }
                            else
                            {
                                cb.Enabled = true;
                                cb.ButtonColor = BuildBtBackColor(_dtbound, i);
                            }
                            if (_dtbound.Select("Index=2").Length == 1)
                            {
                                _lb2.Visible = false;
                                _flIndex2.Visible = false;
                            }
                        }
                        break;
                    case 3:
                        foreach (ComboButton cb in _flIndex3.Controls)
                        {
                            if (i != Convert.ToInt32(cb.Name.Split('-')[1])) continue;
                            if (_dtbound.Rows[i]["Selected"].Equals(1))
                            {
                                cb.ButtonColor = Color.Gray;
                                cb.Enabled = false;
                            }
                            else
                            {
                                cb.Enabled = true;
                                cb.ButtonColor = BuildBtBackColor(_dtbound, i);
                            }
                            if (_dtbound.Select("Index=3").Length == 1)
                            {
                                _lb3.Visible = false;
                                _flIndex3.Visible = false;
                            }
                        }
                        break;
                    case 4:
                        foreach (ComboButton cb in _flIndex4.Controls)
                        {
                            if (i != Convert.ToInt32(cb.Name.Split('-')[1])) continue;
                            if (_dtbound.Rows[i]["Selected"].Equals(1))
                            {
                                cb.ButtonColor = Color.Gray;
                                cb.Enabled = false;
                            }
                            else
                            {
                                cb.Enabled = true;
                                cb.ButtonColor = BuildBtBackColor(_dtbound, i);
                            }
                            if (_dtbound.Select("Index=4").Length == 1)
                            {
                                _lb4.Visible = false;
                                _flIndex4.Visible = false;
                            }
                        }
                        break;
                }
            }
            btn_Add.Enabled = _dtbound.Select("Selected=1").Length != 0;
            Scrollbar();
            // The side-dish window opens or closes under the same OrdersBean rule used by
            // InitSuiteDish.
            if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
            {
                OpenSuiteSideDish();
                return;
            }
            CloseSuiteSideDish();
        }

        /// <summary>
        /// Resets the display so InitSuitDish can rebuild it. The separators and slot panels are
        /// detached from fl_SuiteDish and kept for reuse, their candidate buttons go through
        /// Common.ControlClear, and the top buttons are hidden. _dtbound, _isEdit and _dishNum are
        /// not touched.
        /// </summary>
        void Clear()
        {
            _orderDetailId = 0;
            _price = 0;
            fl_SuiteDish.Controls.Remove(_lb1);
            fl_SuiteDish.Controls.Remove(_lb2);
            fl_SuiteDish.Controls.Remove(_lb3);
            fl_SuiteDish.Controls.Remove(_lb4);
            fl_SuiteDish.Controls.Clear();
            btn_Dish1.Visible = false;
            btn_Dish2.Visible = false;
            btn_Dish3.Visible = false;
            btn_Dish4.Visible = false;
            Common.ControlClear(_flIndex1.Controls, true);
            Common.ControlClear(_flIndex2.Controls, true);
            Common.ControlClear(_flIndex3.Controls, true);
            Common.ControlClear(_flIndex4.Controls, true);
        }

        /// <summary>
        /// Without a Color column or with an empty value the color is DarkSlateBlue. Otherwise the
        /// first character is dropped and "FF" is prepended for full opacity before parsing as hex.
        /// Example: "#3366CC" becomes 0xFF3366CC.
        /// </summary>
        static Color BuildBtBackColor(DataTable dtPage, int i)
        {
            if (!dtPage.Columns.Contains("Color") || dtPage.Rows[i]["Color"].ToString().Length == 0)
            {
                return Color.DarkSlateBlue;
            }
            return Color.FromArgb(Convert.ToInt32("FF" + dtPage.Rows[i]["Color"].ToString().Remove(0, 1), 16));
        }

        /// <summary>
        /// Gives the number of four-button rows needed for row i's slot, rounding up. Example: 8
        /// candidates give 8/4 = 2.0, which has no fraction, so 2 rows. 5 candidates give 1.25, so
        /// the integer 5/4 is 1, plus 1, for 2 rows. The count is never 0, because row i is in its
        /// own slot.
        /// </summary>
        int GetRows(int i, DataTable dtbound)
        {
            if (Convert.ToDouble(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length)/4%1 <= 0)
            {
                return Convert.ToInt32(Convert.ToDouble(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length)/4);
            }
            return Convert.ToInt32(dtbound.Select("Index=" + dtbound.Rows[i]["Index"]).Length) / 4 + 1;
        }

        /// <summary>
        /// Calls Common.PageChange 50 times on the flow panel's handle with direction 0, the
        /// direction wired to the "Up" button.
        /// </summary>
        private void BtPreClick(object sender, EventArgs e)
        {
            for (int i = 0; i < 50; i++)
            {
                Common.PageChange(fl_SuiteDish.Handle, 0);
            }
        }

        /// <summary>
        /// Same as BtPreClick, with direction 1 for the "Down" button.
        /// </summary>
        private void BtNextClick(object sender, EventArgs e)
        {
            for (int i = 0; i < 50; i++)
            {
                Common.PageChange(fl_SuiteDish.Handle, 1);
            }
        }

        /// <summary>
        /// Shows the Up and Down buttons only when the stacked content is taller than 463, the
        /// height of fl_SuiteDish. Heights of hidden slot panels still count. Example: panels of
        /// 114 and 57 plus four 5-pixel separators total 191, so the buttons stay hidden.
        /// </summary>
        void Scrollbar()
        {
            if (_flIndex1.Height + _flIndex2.Height + _flIndex3.Height + _flIndex4.Height + _lb1.Height + _lb2.Height + _lb3.Height + _lb4.Height
                    <= 463)
            {
                bt_pre.Visible = bt_next.Visible = false;
                return;
            }
            bt_pre.Visible = bt_next.Visible = true;
        }

        /// <summary>
        /// Toggles the side-dish window: hides it if it is visible, otherwise opens it.
        /// </summary>
        private void BtSideDishClick(object sender, EventArgs e)
        {
            if (_sdd == null)
            {
                return;
            }
            if (_sdd.Visible)
            {
                CloseSuiteSideDish();
                return;
            }
            OpenSuiteSideDish();
        }

        /// <summary>
        /// Returns 1 when it actually hid the window and 0 when there was nothing to hide.
        /// </summary>
        int CloseSuiteSideDish()
        {
            if (_sdd == null)
            {
                return 0;
            }
            if (_sdd.Visible)
            {
                _sdd.Hide();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the side-dish window only when DishBiz returns at least one side dish. It reloads
        /// the list each time and keeps the window above other windows.
        /// </summary>
        void OpenSuiteSideDish()
        {
            var subDishList = DishBiz.GetSubDishList();
            if (subDishList.Rows.Count == 0)
            {
                return;
            }
            _sdd.Init(subDishList);
            _sdd.Show();
            _sdd.TopMost = true;
        }
    }
}
