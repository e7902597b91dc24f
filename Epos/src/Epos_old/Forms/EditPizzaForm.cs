/*
 * Runs a modal editor that builds or changes one pizza order line: its size, base, cheese, sauce,
 * a preset pizza type, and toppings placed either all over or on one part of a split pizza.
 * InitPizza prepares each edit. It picks one of four edit modes from the order detail ID and the
 * meal flag, loads either defaults or the stored pizza, and then calls Init, which fills the
 * button panels and prices from the configuration cached in LocalBean. Chosen toppings live in
 * _dtSelectTopping, where Position 1 means all over and positions 2 and up are the parts. Each
 * click handler edits that table and then redraws the list, the pie picture and the price label.
 * The price is a running total: every change moves it by the difference between a part's new and
 * old price, and Submit saves the result through PizzaBiz and sets the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;

namespace Epos_old.Forms
{
    public partial class EditPizzaForm : Form
    {

        /// <summary>
        /// Edit mode: 0 is a new standalone pizza, 1 an existing standalone line, 2 a new meal
        /// pizza and 3 an existing meal pizza. InitPizza sets it and Submit switches on it.
        /// </summary>
        private int _editType;
        /// <summary>
        /// Current price of each part: index 0 is the base, 1 the cheese, 2 the sauce and 3 the
        /// toppings. CountBasePrice and CountToppingPrice move _pizzaPrice by the change in a slot
        /// before they overwrite that slot.
        /// </summary>
        private readonly decimal[] _pizzaPartPrice;
        /// <summary>
        /// Part prices at the start of the edit, with the same indexes; GetPriceChange subtracts
        /// them from the current part prices.
        /// </summary>
        private readonly decimal[] _primePrice;
        private bool _isMeal;
        /// <summary>
        /// Price of the pizza type's own default base, cheese and sauce at the current size.
        /// SetBasePrice fills it, and it then works as a lower bound for the matching part price.
        /// </summary>
        private readonly decimal[] _pizzaTypePrice;
        private int _positionId = 1; //1:all over 2:Position 1 3:Position 2
        /// <summary>
        /// Identifies the topping price plan whose tier rows GetPricePlan loads into _dtPricePlan.
        /// </summary>
        private int _toppingPricePlan;
        /// <summary>
        /// Index of the first data row shown in each button panel, by fill id: 0 base, 1 cheese, 2
        /// sauce, 3 type, 4 topping.
        /// </summary>
        private readonly int[] _pageStart;

        /// <summary>
        /// Number of button slots in each panel, counting the Prev and Next paging buttons; indexed
        /// like _pageStart.
        /// </summary>
        private readonly int[] _pageSize;
        /// <summary>
        /// Also selects the size button named "btnSize" followed by this ID.
        /// </summary>
        private int _sizeId = 1;
        /// <summary>
        /// Limit on the toppings that are not removed, counted for the all-over position together
        /// with one part. It comes from config key 23 in Init and is replaced by the size's
        /// ToppingLimit when the size changes.
        /// </summary>
        private int _maxTopping;
        /// <summary>
        /// Chargeable topping counts written by GetToppingNum2. They can be fractional, because a
        /// topping on one part counts as 1/_splitNum.
        /// </summary>
        private decimal _toppingNum;
        private decimal _premiumToppingNum;
        /// <summary>
        /// Prefix, "More " or "Less ", put before the next added topping's name; an empty string
        /// means no prefix.
        /// </summary>
        private string _toppingPre = "";
        private int _pizzaTypeId = 1;
        private int _sauceId = 1;
        /// <summary>
        /// Zero for a new pizza; otherwise the stored order line that InitExistPizza loads and
        /// Submit updates.
        /// </summary>
        private int _orderDetailId;
        /// <summary>
        /// Default topping count of the pizza type, from PizzaBiz; read only by GetToppingNum.
        /// </summary>
        private int _defaultToppingNum;
        private int _baseId = 1;
        /// <summary>
        /// Number of parts. Positions 2 to _splitNum + 1 are the parts, and the value is also used
        /// as a divisor for part toppings.
        /// </summary>
        private int _splitNum = 2;
        private int _dishId;
        private string _pizzaName;
        /// <summary>
        /// Running total price shown in the label and sent on submit.
        /// </summary>
        private decimal _pizzaPrice;
        /// <summary>
        /// Multiplied by the price on submit to give the VAT amount.
        /// </summary>
        private decimal _vatRate;
        /// <summary>
        /// Calories of the toppings, where part toppings count divided by _splitNum; Submit adds
        /// this to _baseCalorie.
        /// </summary>
        private int _toppingCalorie;
        private int _cheeseId = 1;
        private int _baseCalorie;
        /// <summary>
        /// Size multiplier applied to the calorie total on submit; 1 when the size row is missing
        /// or its CalorieFactor is null.
        /// </summary>
        private float _calorieFactor;

        /// <summary>
        /// InitPizzaBase fills the type and topping panels directly from LocalBean.DsPizzaConfig,
        /// so that cache must already hold its tables when the form is built; Init loads it only if
        /// it is empty.
        /// </summary>
        public EditPizzaForm()
        {
            _pizzaPartPrice = new decimal[4];
            _primePrice = new decimal[4];
            _pizzaTypePrice = new decimal[4];
            // Page sizes by fill id, so the topping panel holds 30 slots and the type panel 12.
            _pageSize = new[] { 8, 8, 8, 12, 30 };
            _pageStart = new int[5] {0,0,0,0,0};

            InitializeComponent();
            btnClose.Text = Epos_Resource.GetResource.GetNamebyKey("Close");
            btnConfirm.Text = Epos_Resource.GetResource.GetNamebyKey("OK");
            btnLess.Text = Epos_Resource.GetResource.GetNamebyKey("Less");
            btnMore.Text = Epos_Resource.GetResource.GetNamebyKey("More");
            InitPizzaBase();
            // Quantity defaults to the first item, "1".
            cb_Quantity.SelectedIndex = 0;
            Disposed += EditPizzaFormDisposed;

        }
        /// <summary>
        /// Resets the per-edit state so one form instance can serve another pizza. The existing or
        /// new loader must run first, because it sets _pizzaTypeId, _sizeId and the prices that
        /// GetDefaultToppingNum and Init read.
        /// </summary>
        public void InitPizza(int orderDetailId, int mealDishId , bool meal,bool isHalf)
        {
            _isMeal = meal;
            _orderDetailId = orderDetailId;
            _dishId = mealDishId;
            // Only the rows are cleared; the columns stay, so Init does not add the schema again.
            _dtSelectTopping.Rows.Clear();
            _positionId = 1;
            for (int i = 0; i < _pizzaPartPrice.Length; i++)
            {
                _pizzaPartPrice[i] = 0.0M;
            }
            // For example, a meal pizza with detail ID 0 gets mode 2, and a standalone pizza with
            // a nonzero ID gets mode 1.
            if (!_isMeal)
            {
                _editType = orderDetailId == 0 ? 0 : 1;
            }
            else
            {
                _editType = orderDetailId == 0 ? 2 : 3;
            }
            if (orderDetailId != 0)
            {
                InitExistPizza();
            }
            else
            {
                InitCreateNewPizza(isHalf);
            }
            

            _defaultToppingNum = PizzaBiz.GetDefaultToppingNum(_pizzaTypeId);
            Init();
        }
        /// <summary>
        /// Disposes the data tables the form holds once the form itself is disposed.
        /// </summary>
        private void EditPizzaFormDisposed(object sender, EventArgs e)
        {
            if (_dtPricePlanList != null) _dtPricePlanList.Dispose();
            if (_dtSelectTopping != null) _dtSelectTopping.Dispose();
            if (_dtPricePlanList != null) _dtPricePlanList.Dispose();
        }

        /// <summary>
        /// Starts a new pizza with ID 1 for base, sauce, cheese, type and size. PizzaBiz returns a
        /// price array in which indexes 0 to 3 are the part prices, 4 the total and 5 the VAT rate.
        /// </summary>
        private void InitCreateNewPizza(bool isHalf)
        {
            cb_Quantity.Visible = true;
            cb_Quantity.SelectedIndex = 0;
            _baseId = _sauceId = _cheeseId = _pizzaTypeId = _sizeId = 1;
            _dishId = PizzaBiz.GetPizzaId(_pizzaTypeId, _sizeId);

            var rt = LocalBean.DtPizzaSize.Select("ID=" + _sizeId);
            _calorieFactor = rt.Length > 0
                                ? rt[0]["CalorieFactor"].Equals(DBNull.Value)
                                        ? 1F
                                        : Convert.ToSingle(rt[0]["CalorieFactor"])
                                : 1F;

            // The default split count is config key 15. A failed parse leaves 0, which the check
            // below raises to 1.
            int.TryParse(LocalBean.Gc(15).ToString(), out _splitNum);
            var price = PizzaBiz.GetPizzaPrice(_sizeId, _pizzaTypeId, _isMeal);
            for (int i = 0; i < _primePrice.Length; i++)
            {
                _pizzaPartPrice[i] = _primePrice[i] = price[i];
            }
            _pizzaPrice = price[4];
            _vatRate = price[5];
            if (_splitNum <= 0) _splitNum = 1;
            _positionId = 1;
            // A half pizza forces two parts and selects the first part (position 2), so the next
            // toppings land on one half.
            if (isHalf)
            {
                _splitNum = 2;
                _positionId = 2;
                InitPart();
            }
            
        }

        /// <summary>
        /// Reads the header row from table 0 and the toppings from table 1. The quantity box is
        /// hidden because an existing line is updated in place. When there is no header row, the ID
        /// fields keep their earlier values.
        /// </summary>
        private void InitExistPizza()
        {
            cb_Quantity.Visible = false;
            using (var ds = PizzaBiz.GetExistPizzaDetail(_orderDetailId))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    _sizeId = Convert.ToInt32(ds.Tables[0].Rows[0]["PizzaSizeID"]);
                    var rt = LocalBean.DtPizzaSize.Select("ID=" + _sizeId);
                    _calorieFactor = rt.Length > 0
                                         ? rt[0]["CalorieFactor"].Equals(DBNull.Value)
                                                 ? 1F
                                                 : Convert.ToSingle(rt[0]["CalorieFactor"])
                                         : 1F;
                    _sauceId = Convert.ToInt32(ds.Tables[0].Rows[0]["PizzaSauceID"]);
                    _pizzaTypeId = Convert.ToInt32(ds.Tables[0].Rows[0]["PizzaTypeID"]);
                    _baseId = Convert.ToInt32(ds.Tables[0].Rows[0]["PizzaBaseID"]);
                    _cheeseId = Convert.ToInt32(ds.Tables[0].Rows[0]["PizzaCheeseID"]);
                    _toppingPricePlan = Convert.ToInt32(ds.Tables[0].Rows[0]["ToppingPricePlan"]);
                    // The stored Position column holds the split count for the whole pizza.
                    _splitNum = Convert.ToInt32(ds.Tables[0].Rows[0]["Position"]);
                    _dishId = Convert.ToInt32(ds.Tables[0].Rows[0]["DishID"]);
                    _pizzaName = Convert.ToString(ds.Tables[0].Rows[0]["DishName"]);
                    _pizzaPrice = Convert.ToDecimal(ds.Tables[0].Rows[0]["Price"]);
                    lbPrice.Text = _pizzaName;
                }
                _dtSelectTopping = ds.Tables[1];
            }
            // Passing true writes the fresh topping price into slot 3 before the difference is
            // taken, so the stored total survives unchanged. For example, 12.00 + 3.00 - 3.00
            // stays 12.00.
            CountToppingPrice(true);
            _primePrice[3] = _pizzaPartPrice[3];
        }
        /// <summary>
        /// Loads the size and config caches only when they are empty, so later forms reuse what is
        /// already loaded.
        /// </summary>
        private void Init()
        {
            if (LocalBean.DtPizzaSize.Rows.Count == 0)
            {
                LocalBean.DtPizzaSize = PizzaBiz.GetPizzaSize();
            }
            if (LocalBean.DsPizzaConfig == null || LocalBean.DsPizzaConfig.Tables.Count == 0 ) 
            {
                LocalBean.DsPizzaConfig = PizzaBiz.GetPizzaConfig();
            }
            _maxTopping = Convert.ToInt32(LocalBean.Gc(23));
            InitPizzaSize();
            // The schema is added only to an empty table; an existing pizza's table comes with its
            // own columns from PizzaBiz.
            if (_dtSelectTopping.Columns.Count == 0 )
            {
                _dtSelectTopping.Columns.Add("ToppingID", Type.GetType("System.Int32"));
                _dtSelectTopping.Columns.Add("Position", Type.GetType("System.Int32"));
                _dtSelectTopping.Columns.Add("ToppingName", Type.GetType("System.String"));
                _dtSelectTopping.Columns.Add("IsBaseTopping", Type.GetType("System.Boolean"));
                _dtSelectTopping.Columns.Add("IsMinus", Type.GetType("System.Boolean"));
            }
            
            _dtPricePlanList = PizzaBiz.GetPizzaPricePlanList(_pizzaTypeId,_isMeal);
            // The base, cheese and sauce panels are filled once _sizeId is known, because their
            // buttons show per-size prices and leave out items without one.
            FillButton(0);
            FillButton(1);
            FillButton(2);
            // GetPricePlan must run before SetBasePrice, since the topping price in slot 3 is
            // computed from _dtPricePlan.
            GetPricePlan();
            SetBtnColor(5, "btnSize" + _sizeId);
            SetBtnColor(0, _baseId.ToString());
            SetBtnColor(1, _cheeseId.ToString());
            SetBtnColor(2, _sauceId.ToString());
            // Sets the starting part prices without changing _pizzaPrice.
            SetBasePrice();
            InitSplit();
            // The label shows the name, then the price with two decimals, for example "name :
            // 9.50".
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }
        /// <summary>
        /// Each panel button's Name holds its row ID, set by FillButton. CountBasePrice moves the
        /// total by the price change of this part.
        /// </summary>
        private void BtBaseClick(object sender, EventArgs e)
        {
            _baseId = int.Parse(((Button)sender).Name);
            SetBtnColor(0, _baseId.ToString());
            CountBasePrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }

        private void BtCheeseClick(object sender, EventArgs e)
        {
            _cheeseId = int.Parse(((Button)sender).Name);
            SetBtnColor(1, _cheeseId.ToString());
            CountBasePrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }

        private void BtSauceClick(object sender, EventArgs e)
        {
            _sauceId = int.Parse(((Button)sender).Name);
            SetBtnColor(2, _sauceId.ToString());
            CountBasePrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }

        /// <summary>
        /// Applies a preset type's toppings to the selected position. Buttons whose Name is not a
        /// number are ignored.
        /// </summary>
        private void BtTypeClick(object sender, EventArgs e)
        {
            int typeId;
            if (!int.TryParse(((Button)sender).Name,out typeId)) return;
            using (var dtPizzaTypeTopping = PizzaBiz.GetPizzaTypeTopping(typeId))
            {
                DataRow[] drPosition = _dtSelectTopping.Select("Position=" + _positionId);
                // At all over, the base toppings stay but are marked removed with "No " so the
                // preset replaces them, and added toppings are dropped. At a part, every row of
                // that part is dropped.
                if (_positionId == 1)
                {
                    foreach (DataRow dr in drPosition)
                    {
                        if (dr["IsBaseTopping"].Equals(true))
                        {
                            if (dr["IsMinus"].Equals(false))
                            {
                                dr["ToppingName"] = "No " + dr["ToppingName"];
                                dr["IsMinus"] = true;
                            }
                        }
                        else
                        {
                            _dtSelectTopping.Rows.Remove(dr);
                        }
                    }
                }
                else
                {
                    foreach (DataRow dr in drPosition)
                    {
                        _dtSelectTopping.Rows.Remove(dr);
                    }
                }


                // Adds the preset toppings one at a time until CheckNum reports the limit.
                // CheckNum then shows its dialog once, the loop stops, and the toppings already
                // added stay.
                foreach (DataRow dr in dtPizzaTypeTopping.Rows)
                {
                    if (CheckNum() == false) break;
                    DataRow DR = _dtSelectTopping.NewRow();
                    DR["ToppingID"] = dr["ID"];
                    DR["Position"] = _positionId;
                    DR["ToppingName"] = dr["Name"];
                    DR["IsBaseTopping"] = false;
                    DR["IsMinus"] = false;
                    _dtSelectTopping.Rows.Add(DR);
                }
                // Moves to the next part after one is filled. With a split of 2, position 1 goes
                // to 2 and 2 goes to 3, while 3 stays because 2 > 2 fails.
                if (_splitNum > 1)
                {
                    if (_splitNum > _positionId - 1)
                        _positionId += 1;
                }

                InitListView();
                CountToppingPrice();
                lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
                BuildPic();
                InitPart();
            }
        }

        /// <summary>
        /// Paging button names are the fill id digit followed by P (previous) or N (next), as built
        /// in FillButton.
        /// </summary>
        private void BtPageClick(object sender,EventArgs e)
        {
            Button bt = (Button) sender;
            int fillId;
            if (!Int32.TryParse(bt.Name.Substring(0,1),out fillId)) return;
            char c = bt.Name[1];
            if (c.Equals('P'))
            {
                // The first page shows size - 1 items and middle pages show size - 2, because the
                // paging buttons take slots. For the topping panel (30), Prev from start 57 goes
                // to 29 (57 > 29, minus 28) and from 29 goes to 0 (29 > 29 fails, minus 29).
                // Negative results are clamped to 0.
                _pageStart[fillId] -= _pageStart[fillId] > _pageSize[fillId] - 1 ? _pageSize[fillId] - 2 : _pageSize[fillId]- 1;
                if(_pageStart[fillId] <0) _pageStart[fillId] = 0;
            }
            else if(bt.Name[1].Equals('N'))
            {
                // Next from 0 steps 29 to start 29; from there it steps 28 to 57, matching what
                // each page showed.
                _pageStart[fillId] += _pageStart[fillId] > 0 ? _pageSize[fillId] - 2 : _pageSize[fillId] - 1;
            }
            FillButton(fillId);
        }

        /// <summary>
        /// If the limit refuses the topping, this returns before the reset, so a chosen More or
        /// Less stays armed. After a successful add both are cleared, so a prefix applies to one
        /// topping only.
        /// </summary>
        private void BtToppingClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (!AddTopping(Convert.ToInt32(btn.Name), btn.Text)) return;
            InitListView();
            btnMore.BackColor = Color.DarkSlateBlue;
            btnLess.BackColor = Color.DarkSlateBlue;
            _toppingPre = "";
            CountToppingPrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
            BuildPic();
        }

        private void BtnSizeClick(object sender, EventArgs e)
        {
            InitSize(((Button)sender).Name);
        }

        /// <summary>
        /// A red button marks the armed prefix. Pressing it again disarms it, and arming More
        /// disarms Less.
        /// </summary>
        private void BtnMoreClick(object sender, EventArgs e)
        {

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

        /// <summary>
        /// The name "btnSplit2" without its first 8 characters gives "2". Rows on positions past
        /// the last part (_splitNum + 1) are removed; going from 2 parts to 1, for example, drops
        /// Position 3 rows and keeps Position 2.
        /// </summary>
        private void BtnSplitClick(object sender, EventArgs e)
        {
            _splitNum = int.Parse(((Button)sender).Name.Remove(0, 8));
            // Selection returns to all over, since the old part may no longer exist.
            _positionId = 1;
            DataRow[] drs = _dtSelectTopping.Select("Position > '" + (_splitNum + 1) + "'");
            for (int i = 0; i < drs.Length; i++)
            {
                _dtSelectTopping.Rows.Remove(drs[i]);
            }
            InitSplit();
            CountToppingPrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }

        /// <summary>
        /// A mouse click arrives as MouseEventArgs. PieChart.Render takes _positionId by ref and
        /// sets it to the part under the click, and the header and list then follow that part.
        /// </summary>
        private void PictureBox1Click(object sender, EventArgs e)
        {
            var me = (MouseEventArgs)e;
            BuildPic(me.X, me.Y);
            InitPart();
        }

        /// <summary>
        /// Setting the dialog result closes the modal form without saving.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnConfirmClick(object sender, EventArgs e)
        {
            Submit();
        }
        
        /// <summary>
        /// Subitem 1 holds the row index in _dtSelectTopping written by InitListView, not a topping
        /// ID; the item text is the displayed name.
        /// </summary>
        private void ListView1Click(object sender,EventArgs e)
        {
            if(listView1.SelectedIndices.Count == 0) return;
            if (!DeleteTopping(Convert.ToInt32(listView1.SelectedItems[0].SubItems[1].Text), listView1.SelectedItems[0].Text)) return;
            InitListView();
            btnMore.BackColor = Color.DarkSlateBlue;
            btnLess.BackColor = Color.DarkSlateBlue;
            _toppingPre = "";
            CountToppingPrice();
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
            BuildPic();
        }

        /// <summary>
        /// Tests whether one more topping fits, counting the non-removed rows of all over plus one
        /// part against _maxTopping. A selected part checks that part; all over with one part
        /// checks all over alone; all over with several parts checks every part.
        /// </summary>
        private bool CheckNum()
        {
            bool blFlag = true;
            if (_positionId != 1)
            {
                blFlag = _dtSelectTopping.Select(String.Format("Position in (1 , {0}) AND IsMinus = 'False'", _positionId)).Length + 1 <= _maxTopping;
            }
            else if (_splitNum == 1)
            {
                blFlag = _dtSelectTopping.Select("Position = 1 AND IsMinus = 'False'").Length + 1 <= _maxTopping;
            }
            else
            {
                // For example, with a limit of 8, five all-over toppings and three on position 2,
                // 5 + 3 + 1 = 9 > 8 blocks an all-over add.
                for(int i =2;i<_splitNum+2;i++)
                {
                    if (_dtSelectTopping.Select(String.Format("Position in (1 , {0}) AND IsMinus = 'False'", i)).Length + 1 > _maxTopping)
                    {
                        blFlag = false;
                        break;
                    }
                }
            }
            // Shows the over-limit message modally before returning false.
            if (!blFlag)
            {
                var confirmFrm = new ConfirmForm("OverLimitMessage", 1);
                confirmFrm.ShowDialog();
                confirmFrm.Dispose();
            }
            return blFlag;
        }
        /// <summary>
        /// Finds the plan row for the current size. It sets the plan, dish ID and VAT rate, and
        /// loads the plan's price tiers. When no row matches, all of these keep their values.
        /// </summary>
        private void GetPricePlan()
        {
            DataRow[] dr = _dtPricePlanList.Select(String.Format("PizzaSizeID = {0}", _sizeId));
            if (dr.Length > 0)
            {
                _toppingPricePlan = Convert.ToInt32(dr[0]["ToppingPricePlan"]);
                _dishId = Convert.ToInt32(dr[0]["ID"]);
                _vatRate = Convert.ToDecimal(dr[0]["VatRate"]);
                // An existing line keeps its stored dish name.
                if(_orderDetailId == 0)
                    _pizzaName = dr[0]["PizzaName"].ToString();

                _dtPricePlan = PizzaBiz.GetToppingPricePlan(_toppingPricePlan, _sizeId);
            }
        }

        /// <summary>
        /// Adds an added (non-base) topping at the selected position under the current prefix, once
        /// CheckNum allows it.
        /// </summary>
        private bool AddTopping(int toppingId,string toppingName)
        {
            if (CheckNum() == false) return false;
            DataRow DR = _dtSelectTopping.NewRow();
            DR["ToppingID"] = toppingId;
            DR["Position"] = _positionId;
            DR["ToppingName"] = _toppingPre + toppingName;
            DR["IsBaseTopping"] = false;
            DR["IsMinus"] = false;
            _dtSelectTopping.Rows.Add(DR);
            return true;
        }


        /// <summary>
        /// toppingId is a row index from the list, not a topping ID. A base topping row at all over
        /// is switched between "X" and "No X"; a part's "No" row is added or removed; any other row
        /// is deleted. Returns false when nothing changed.
        /// </summary>
        private bool DeleteTopping(int toppingId, string toppingName)
        {
            if (_dtSelectTopping.Rows.Count <= toppingId) return false;
            DataRow dr = _dtSelectTopping.Rows[toppingId];
            if (dr["IsBaseTopping"].Equals(true))
            {
                if (!toppingName.StartsWith("No "))
                {
                    // Removing a base topping all over also deletes part-level "No" rows for the
                    // same topping, which no longer matter. The loop runs backwards so RemoveAt
                    // does not shift rows it has yet to visit.
                    if (_positionId == 1)
                    {
                        dr["ToppingName"] = "No " + toppingName;
                        dr["IsMinus"] = true;
                        for (int i = _dtSelectTopping.Rows.Count - 1; i > 0; i--)
                        {
                            DataRow dr2 = _dtSelectTopping.Rows[i];
                            if (!dr2["Position"].Equals(1) && dr2["IsBaseTopping"].Equals(true) && dr2["IsMinus"].Equals(true) && dr2["ToppingID"].Equals(dr["ToppingID"]))
                            {
                                _dtSelectTopping.Rows.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        // With a part selected, only that part gets a "No X" row, and only if it
                        // has none yet; the all-over row stays intact.
                        if (_dtSelectTopping.Select(String.Format("Position={0} AND ToppingID={1} AND ToppingName LIKE 'No %'", _positionId, dr["ToppingID"])).Length == 0)
                        {
                            DataRow dr2 = _dtSelectTopping.NewRow();
                            dr2["ToppingID"] = dr["ToppingID"];
                            dr2["Position"] = _positionId;
                            dr2["ToppingName"] = "No " + toppingName;
                            dr2["IsBaseTopping"] = true;
                            dr2["IsMinus"] = true;
                            _dtSelectTopping.Rows.Add(dr2);
                        }
                    }
                }
                else if (dr["Position"].Equals(1))
                {
                    if (!CheckNum()) return false;
                    // Removes the three characters of "No ".
                    dr["ToppingName"] = toppingName.Remove(0, 3);
                    dr["IsMinus"] = false;
                }
                else
                {
                    // Deleting a part's "No" row puts the base topping back on that part.
                    _dtSelectTopping.Rows.RemoveAt(toppingId);
                }
            }
            else
            {
                _dtSelectTopping.Rows.RemoveAt(toppingId);
            }
            return true;

        }

        /// <summary>
        /// The size digit is the character at index 7 of "btnSizeN"; pressing the current size does
        /// nothing.
        /// </summary>
        private void InitSize(string sizeBtnName)
        {
            int newSizeId = int.Parse(sizeBtnName.Substring(7, 1));
            if (_sizeId == newSizeId)
            {
                return;
            }
            _sizeId = newSizeId;
            // The base, cheese and sauce buttons are rebuilt because their prices and availability
            // depend on size.
            FillButton(0);
            FillButton(1);
            FillButton(2);
            // The plan is reset to 1, and RebulidTopping's GetPricePlan replaces it when the new
            // size has a plan row.
            _toppingPricePlan = 1;
            RebulidTopping();
            SetBtnColor(5, sizeBtnName);
            // Only a new standalone pizza reloads the catalogue price for the new size; the other
            // modes keep their total and move it by part differences.
            if (_editType == 0)
            {
                var price = PizzaBiz.GetPizzaPrice(_sizeId, _pizzaTypeId, _isMeal);
                for (int i = 0; i < _primePrice.Length; i++)
                {
                    _pizzaPartPrice[i] = _primePrice[i] = price[i];
                }
                _pizzaPrice = price[4];
                _vatRate = price[5];
            }

            CountBasePrice();

            CountToppingPrice();

            SetBtnColor(0, _baseId.ToString());
            SetBtnColor(1, _cheeseId.ToString());
            SetBtnColor(2, _sauceId.ToString());
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);

            // The size's calorie multiplier, defaulting to 1 as in the loaders.
            var rt = LocalBean.DtPizzaSize.Select("ID=" + _sizeId);
            _calorieFactor = rt.Length > 0
                                ? rt[0]["CalorieFactor"].Equals(DBNull.Value)
                                        ? 1F
                                        : Convert.ToSingle(rt[0]["CalorieFactor"])
                                : 1F;
        }

        /// <summary>
        /// Reloads the price plan and the size's topping limit, then trims the toppings when the
        /// weighted count is over the new limit.
        /// </summary>
        private void RebulidTopping()
        {
            GetPricePlan();
            DataRow[] drs = LocalBean.DtPizzaSize.Select(String.Format("ID = '{0}'", _sizeId));
            if (drs.Length > 0)
            {
                _maxTopping = Convert.ToInt32(drs[0]["ToppingLimit"]);
                DataRow[] toppingDrs = _dtSelectTopping.Select("Position > '1' AND IsMinus = 'False'");
                DataRow[] allOverDrs = _dtSelectTopping.Select("IsMinus = 'False' AND Position =1");
                // Part toppings count 1/_splitNum each. For example, 8 part toppings with 2 parts
                // and 4 all over give 8/2 + 4 = 8.
                _toppingNum = (Convert.ToDecimal(toppingDrs.Length) / Convert.ToDecimal(_splitNum)) + Convert.ToDecimal(allOverDrs.Length);
                if (_toppingNum > Convert.ToDecimal(_maxTopping))
                {
                    DataTable dtNew = _dtSelectTopping.Clone();
                    DataRow[] newDrs = _dtSelectTopping.Select("Position = 1");
                    // When all over alone exceeds the limit, only the first _maxTopping all-over
                    // additions and the all-over removals are kept, and every part row is dropped.
                    if(allOverDrs.Length > _maxTopping)
                    {
                        for (int i = 0; i < _maxTopping; i++)
                        {
                            dtNew.Rows.Add(allOverDrs[i].ItemArray);
                        }
                        newDrs = _dtSelectTopping.Select("IsMinus = 'True' AND Position =1");
                        for (int i = 0; i < newDrs.Length; i++)
                        {
                            dtNew.Rows.Add(newDrs[i].ItemArray);
                        }
                    }
                    else
                    {
                        // Otherwise all all-over rows are kept, and each part keeps at most limit
                        // minus all-over additions plus all its removals. With a limit of 6 and 4
                        // all over, each part keeps 2 additions.
                        int toppingLimitNum = _maxTopping - allOverDrs.Length;
                        for (int i = 0; i < newDrs.Length; i++)
                        {
                            dtNew.Rows.Add(newDrs[i].ItemArray);
                        }

                        for (int i = 0; i < _splitNum; i++)
                        {
                            newDrs = _dtSelectTopping.Select(String.Format("Position = {0} AND IsMinus = 'False'",i+2));
                            for (int j = 0; j < toppingLimitNum && j < newDrs.Length; j++)
                            {
                                dtNew.Rows.Add(newDrs[j].ItemArray);
                            }
                            newDrs = _dtSelectTopping.Select(String.Format("Position = {0} AND IsMinus = 'true'",i+2));
                            
                            for (int j = 0; j < newDrs.Length; j++)
                            {
                                dtNew.Rows.Add(newDrs[j].ItemArray);
                            }
                        }
                    }
                    
                    // The trimmed copy replaces the table, so the list is redrawn from it.
                    _dtSelectTopping = dtNew;
                    InitListView();
                }
            }
        }
        /// <summary>
        /// Saves the pizza according to the edit mode and then sets the dialog result to OK.
        /// </summary>
        private void Submit()
        {
            // Size 0 returns without saving and without setting a result.
            if (_sizeId == 0) return;
            // For example, (800 + 350) * 1.5 gives 1725. Convert.ToInt32 rounds the float to the
            // nearest integer.
            var calorie =Convert.ToInt32( (_baseCalorie + _toppingCalorie) * _calorieFactor);
            switch (_editType)
            {
                case 0:
                    // New standalone: inserts with the quantity from the combo box, the VAT amount
                    // and the topping price.
                    DisplayControlBiz.DisplayWrite(1, _pizzaPrice);
                    PizzaBiz.InsertPizza(_dishId, _baseId, _sauceId, _cheeseId, _pizzaPrice, _pizzaPrice * _vatRate,
                                         Convert.ToInt32(cb_Quantity.Text), _dtSelectTopping, _splitNum,
                                         GetToppingPrice(), calorie);
                    DelegateBiz.SendDish();
                    break;
                case 1:
                    // Existing standalone: updates the stored line and marks it edited.
                    DisplayControlBiz.DisplayWrite(1, _pizzaPrice);
                    PizzaBiz.UpdatePizza(_sizeId, _baseId, _sauceId, _cheeseId, _pizzaPrice, _pizzaPrice * _vatRate,
                        _dtSelectTopping, _orderDetailId, _splitNum, GetToppingPrice(), calorie);
                    DishBiz.SetDishEdited(_orderDetailId);
                    DelegateBiz.SendDish();
                    break;
                case 3:
                    // Existing meal pizza: the price sent is the change from the starting part
                    // prices, which is also placed in PizzaMealBean with the VAT rate.
                    decimal priceChange = GetPriceChange();
                    PizzaMealBean.Price = priceChange;
                    PizzaMealBean.Vat = _vatRate;
                    PizzaBiz.UpdateMealPizza(_dishId, _sizeId, _baseId, _sauceId, _cheeseId, priceChange, priceChange * _vatRate,
                        _dtSelectTopping, _orderDetailId, _splitNum,GetToppingPrice(), calorie);
                    DishBiz.SetDishEdited(_orderDetailId);
                    DelegateBiz.SendDish();
                    break;
            }
            // Mode 2 matches no case, so only the result is set.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Fills the type and topping panels, which do not depend on size.
        /// </summary>
        private void InitPizzaBase()
        {
            FillButton(3);
            FillButton(4);
        }
        /// <summary>
        /// Rebuilds one panel's buttons for the current page; fill ids outside 0 to 4 are ignored.
        /// </summary>
        private void FillButton(int fillId)
        {
            if (fillId < 0 || fillId > 4) return;
            // Types and toppings use a copy of the raw config table; base, cheese and sauce use
            // BulidDt, which keeps only items priced for the size.
            using (var dt = fillId >= 3 ? LocalBean.DsPizzaConfig.Tables[fillId].Copy() : BulidDt(fillId))
            {
                int conSize = _pageSize[fillId];
                int start = _pageStart[fillId];
                
                
                Control con = null;
                EventHandler eh=null;
                switch (fillId)
                {
                    case 0:
                        con = flowLayoutPanel_Base;
                        eh = BtBaseClick;
                        break;
                    case 1:
                        con = flowLayoutPanel_Cheeses;
                        eh = BtCheeseClick;
                        break;
                    case 2:
                        con = flowLayoutPanel_Sauces;
                        eh = BtSauceClick;
                        break;
                    case 3:
                        con = flowLayoutPanel_Type;
                        eh = BtTypeClick;
                        break;
                    case 4:
                        con = flowLayoutPanel_Topping;
                        eh = BtToppingClick;
                        break;
                }
                if (con != null)
                {
                    Common.ControlClear(con.Controls);

                    // Prev takes a slot when the page does not start at 0, and Next takes one when
                    // rows remain. For example, 70 toppings starting at 29 get both buttons and
                    // show rows 29 to 56.
                    bool blPage = false,blNext=false;
                    if (start > 0)
                    {
                        blPage = true;
                        conSize--;
                    }
                    if (start + conSize < dt.Rows.Count)
                    {
                        blNext = true;
                        conSize--;
                    }
                    if (blPage)
                    {
                        con.Controls.Add(Common.BuildButton(fillId + "P", "Prev Page", 99, 60, Color.Green, Color.Gold, new Padding(0), BtPageClick));
                    }
                    for (int i = start; i < dt.Rows.Count && i < start + conSize; i++)
                    {
                        // Item buttons are named by row ID, which the click handlers parse back.
                        con.Controls.Add(Common.BuildButton(dt.Rows[i]["ID"].ToString(), dt.Rows[i]["Name"].ToString(), 99, 60, Color.DarkSlateBlue, Color.Gold, new Padding(0), eh));
                    }
                    if (blNext)
                    {
                        con.Controls.Add(Common.BuildButton(fillId + "N", "Next Page", 99, 60, Color.Green, Color.Gold, new Padding(0), BtPageClick));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the base, cheese or sauce list for the current size. Table fillId + 5 holds the
        /// per-size prices, and items without a price row there are removed. The loop runs
        /// backwards so RemoveAt keeps the remaining indexes valid.
        /// </summary>
        private DataTable BulidDt(int fillId)
        {
            using (var dt = LocalBean.DsPizzaConfig.Tables[fillId].Copy())
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow[] priceDrs = LocalBean.DsPizzaConfig.Tables[fillId + 5].Select(String.Format("PizzaSizeID={0} AND ID={1}", _sizeId, dt.Rows[i]["ID"]));
                    if (priceDrs.Length > 0)
                    {
                        // The meal or normal price is appended on a new line, for example
                        // "name\n1.50"; a zero price leaves the name alone.
                        var showPrice = String.Format("\n{0:F2}", _isMeal ? priceDrs[0]["SetPrice"] : priceDrs[0]["NormalPrice"]);
                        dt.Rows[i]["Name"] = showPrice.Equals("\n0.00") ? dt.Rows[i]["Name"].ToString() : dt.Rows[i]["Name"] + showPrice;
                    }
                    else
                    {
                        dt.Rows.RemoveAt(i);
                    }
                }
                return dt;
            }
        }

        /// <summary>
        /// For an existing line only the stored size is shown; for a new pizza every size row is
        /// shown. Buttons with no matching row are hidden.
        /// </summary>
        private void InitPizzaSize()
        {
            string toppingSize = _orderDetailId != 0 ? "ID = " + _sizeId : "1=1";
            DataRow[] drs = LocalBean.DtPizzaSize.Select(toppingSize);
            foreach (Control c in gbSize.Controls)
            {
                var hasValue = false;
                for (int i = 0; i < drs.Length; i++)
                {
                    if (c.Name.Equals("btnSize" + drs[i]["ID"]))
                    {
                        
                        hasValue = true;
                        // Numeric sizes get an inch mark, so "12" becomes 12"; other size texts
                        // are shown as they are.
                        if (Regex.IsMatch(drs[i]["Size"].ToString(), @"^\d+(\.\d+)?$"))
                        {
                            c.Text = drs[i]["Size"] + "\"";
                            break;
                        }
                        
                        c.Text = drs[i]["Size"].ToString();
                        break;
                        
                    }
                }
                c.Visible = hasValue;
            }
        }


        /// <summary>
        /// For positions 1 to 9, sets the list header to the position's name and redraws the list.
        /// </summary>
        private void InitPart()
        {
            if (_positionId <= 0 || _positionId >= 10) return;
            columnHeader1.Text = LocalBean.GetPizzaPosition(_positionId);
            InitListView();
        }

        /// <summary>
        /// Marks the selected button red and the rest dark slate blue. Green paging buttons are
        /// skipped. There is no case for panel 3.
        /// </summary>
        private void SetBtnColor(int panelId, string buttonName)
        {
            switch (panelId)
            {
                case 0:
                    foreach (Control c in flowLayoutPanel_Base.Controls)
                    {

                        if (c.BackColor == Color.Green) continue;
                        c.BackColor = c.Name.Equals(buttonName) ? Color.Red : Color.DarkSlateBlue;
                    }
                    break;
                case 1:
                    foreach (Control c in flowLayoutPanel_Cheeses.Controls)
                    {
                        if (c.BackColor == Color.Green) continue;
                        c.BackColor = c.Name.Equals(buttonName) ? Color.Red : Color.DarkSlateBlue;
                    }
                    break;
                case 2:
                    foreach (Control c in flowLayoutPanel_Sauces.Controls)
                    {
                        if (c.BackColor == Color.Green) continue;
                        c.BackColor = c.Name.Equals(buttonName) ? Color.Red : Color.DarkSlateBlue;
                    }
                    break;
                // Toppings only ever get one button marked; nothing is reset.
                case 4:
                    foreach (Control c in flowLayoutPanel_Topping.Controls)
                    {
                        if (c.Name.Equals(buttonName) && c.BackColor != Color.Green)
                        {
                            c.BackColor = Color.Red;
                            break;
                        }
                    }
                    break;
                // Disables and greys each size for which the current base has no price row in
                // Tables[5].
                case 5:
                    foreach (Control c in gbSize.Controls)
                    {
                        if (LocalBean.DsPizzaConfig.Tables[5].Select(String.Format("ID = '{0}' AND PizzaSizeID = '{1}'", _baseId, c.Name.Substring(7, 1))).Length == 0)
                        {
                            c.Enabled = false;
                            c.BackColor = Color.Gray;
                            continue;
                        }
                        c.Enabled = true;
                        c.BackColor = c.Name.Equals(buttonName) ? Color.Red : Color.DarkSlateBlue;

                    }
                    break;
                
            }
        }

        /// <summary>
        /// Lists all-over rows, in yellow, plus the rows of the selected part; at all over only
        /// all-over rows show. Subitem 1 stores the table row index that ListView1Click deletes by.
        /// </summary>
        private void InitListView()
        {
            listView1.Items.Clear();
            for (int i = 0; i < _dtSelectTopping.Rows.Count; i++)
            {
                int toppingPosition = Convert.ToInt32(_dtSelectTopping.Rows[i]["Position"]);
                if (toppingPosition != 1 && toppingPosition != _positionId) continue;
                var tp = new ListViewItem(_dtSelectTopping.Rows[i]["ToppingName"].ToString());
                tp.SubItems.Add(i.ToString());
                if (toppingPosition == 1)
                    tp.BackColor = Color.Yellow;

                listView1.Items.Add(tp);

            }
        }

        /// <summary>
        /// Highlights the button for the current split count, then redraws the pie and the header.
        /// </summary>
        private void InitSplit()
        {
            foreach (Control c in gbSplit.Controls)
            {
                if (c.Name.StartsWith("btnSplit"))
                    c.BackColor = c.Name.Equals("btnSplit" + _splitNum) ? Color.Red : Color.DarkSlateBlue;
            }
            BuildPic();
            InitPart();
        }

        /// <summary>
        /// Draws the pie for the split count with the selected part and the topping counts.
        /// </summary>
        private void BuildPic()
        {
            pictureBox1.Image = PieChart.Render(_splitNum, _positionId, SetPicToppingNum());
        }

        private void BuildPic(int x, int y)
        {
            pictureBox1.Image = PieChart.Render(_splitNum, x, y, ref  _positionId, SetPicToppingNum());
        }

        /// <summary>
        /// Index 0 counts the all-over additions and index k counts part k (Position k + 1);
        /// removed rows are not counted.
        /// </summary>
        private int[] SetPicToppingNum()
        {
            var num = new int[_splitNum + 1];
            for (int i = 0; i < _splitNum + 1; i++)
            {
                DataRow[] drs = _dtSelectTopping.Select(String.Format("Position = '{0}' AND IsMinus = 'False'", i + 1));
                num[i] = drs.Length;
            }
            return num;
        }
        /// <summary>
        /// Sets the starting price of each part from the size's price rows. A part priced below the
        /// type's default item is raised to the default's price, and calories come from the chosen
        /// items. Without a type row nothing changes.
        /// </summary>
        private void SetBasePrice()
        {
            var basePropertyId = new[] { _baseId, _cheeseId, _sauceId };
            // In the type row, columns 2 to 4 are read as its default base, cheese and sauce IDs,
            // in the same order as basePropertyId.
            DataRow[] drSetting = LocalBean.DsPizzaConfig.Tables[3].Select("ID=" + _pizzaTypeId);
            if (drSetting.Length == 0) return;
            _baseCalorie = 0;
            for (int i = 0; i < 3; i++)
            {
                DataRow[] drs = LocalBean.DsPizzaConfig.Tables[i + 5].Select(String.Format("PizzaSizeID={0} AND ID={1}", _sizeId, basePropertyId[i]));

                if (drs.Length > 0)
                {
                    _primePrice[i] = _pizzaPartPrice[i] = Convert.ToDecimal(_isMeal ? drs[0]["SetPrice"] : drs[0]["NormalPrice"]);
                }
                drs = LocalBean.DsPizzaConfig.Tables[i + 5].Select(String.Format("PizzaSizeID={0} AND ID={1}", _sizeId, drSetting[0][i + 2]));
                if (drs.Length > 0)
                {
                    _pizzaTypePrice[i] = Convert.ToDecimal(_isMeal ? drs[0]["SetPrice"] : drs[0]["NormalPrice"]);
                    // For example, if the chosen cheese costs 1.00 and the type's default costs
                    // 1.50, the part costs 1.50.
                    if (_primePrice[i] < _pizzaTypePrice[i])
                    {
                        _primePrice[i] = _pizzaPartPrice[i] = _pizzaTypePrice[i];
                    }
                }
                drs = LocalBean.DsPizzaConfig.Tables[i].Select("ID="+basePropertyId[i]);
                if (drs.Length > 0)
                {
                    _baseCalorie += drs[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drs[0]["Calorie"]);
                }
            }
            _primePrice[3] = _pizzaPartPrice[3] = GetToppingPrice();
        }

        /// <summary>
        /// Recomputes the base, cheese and sauce prices for the current choice and size, and moves
        /// the total by each change. A part without a price row for the size keeps its old price.
        /// </summary>
        private void CountBasePrice()
        {
            var basePropertyId = new[] { _baseId, _cheeseId, _sauceId };
            _baseCalorie = 0;

            for (int i = 0; i < 3; i++)
            {
                DataRow[] drs = LocalBean.DsPizzaConfig.Tables[i + 5].Select(String.Format("PizzaSizeID={0} AND ID={1}", _sizeId, basePropertyId[i]));

                if (drs.Length > 0)
                {
                    decimal newPrice = Convert.ToDecimal(_isMeal ? drs[0]["SetPrice"] : drs[0]["NormalPrice"]);
                    // The type's default price stays the lower bound, as in SetBasePrice.
                    if (newPrice < _pizzaTypePrice[i]) newPrice = _pizzaTypePrice[i];
                    // For example, a total of 10.00 with a base slot of 2.00 and a new base price
                    // of 3.00 becomes 11.00.
                    _pizzaPrice = _pizzaPrice + newPrice - _pizzaPartPrice[i];
                    _pizzaPartPrice[i] = newPrice;
                }
                drs = LocalBean.DsPizzaConfig.Tables[i].Select("ID=" + basePropertyId[i]);
                if (drs.Length > 0)
                {
                    _baseCalorie += drs[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(drs[0]["Calorie"]);
                }

            }
            lbPrice.Text = String.Format("{1} : {0:F2}", _pizzaPrice, _pizzaName);
        }


        /// <summary>
        /// Converts the chargeable topping counts into a price using the plan's tier rows, then
        /// passes the result through NewMenuDao.MenuPriceUp.
        /// </summary>
        private decimal GetToppingPrice()
        {
            GetToppingNum2();
            decimal temp = 0m;
            // No plan rows, or nothing chargeable, prices the toppings at 0.
            if (_dtPricePlan == null || _dtPricePlan.Rows.Count == 0 || (_toppingNum <= 0 && _premiumToppingNum <= 0))
            {
                temp = 0;
            }
            else if (_dtPricePlan.Rows.Count == 1)
            {
                // A single tier is a per-topping price; this branch adds no premium charge.
                temp = _toppingNum * Convert.ToDecimal(_dtPricePlan.Rows[0]["Price"]);
            }
            else
            {
                if (_toppingNum > 0)
                {
                    bool NormalFlag = false;
                    for (int i = 0; i < _dtPricePlan.Rows.Count; i++)
                    {
                        // With several tiers, the first row in table order whose EndRange covers
                        // the count gives a flat price for the band.
                        if (_toppingNum <= Convert.ToDecimal(_dtPricePlan.Rows[i]["EndRange"]))
                        {
                            temp = Convert.ToDecimal(_dtPricePlan.Rows[i]["Price"]);
                            NormalFlag = true;
                            break;
                        }
                    }
                    if (!NormalFlag)
                    {
                        decimal maxToppingNum = 0;
                        decimal maxPrice = 0;
                        for (int i = 0; i < _dtPricePlan.Rows.Count; i++)
                        {
                            if (Convert.ToDecimal(_dtPricePlan.Rows[i]["EndRange"]) > maxToppingNum)
                            {
                                maxToppingNum = Convert.ToDecimal(_dtPricePlan.Rows[i]["EndRange"]);
                                maxPrice = Convert.ToDecimal(_dtPricePlan.Rows[i]["Price"]);
                            }
                        }
                        // Past every range, the extra toppings are charged at row 0's price on top
                        // of the top band. With bands (2, 1.00) and (4, 1.80), 5 toppings give (5
                        // - 4) * 1.00 + 1.80 = 2.80.
                        temp = (_toppingNum - maxToppingNum) * Convert.ToDecimal(_dtPricePlan.Rows[0]["Price"]) + maxPrice;
                    }
                }
                else
                {
                    temp = 0;
                }
                // Premium toppings are charged per unit at the first row flagged IsPremium;
                // without such a row they add nothing.
                if (_premiumToppingNum > 0)
                {
                    bool PremiumFlag = false;
                    decimal premiumPrice = 0;
                    for (int i = 0; i < _dtPricePlan.Rows.Count; i++)
                    {
                        if (_dtPricePlan.Rows[i]["IsPremium"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(_dtPricePlan.Rows[i]["IsPremium"]))
                            {
                                PremiumFlag = true;
                                premiumPrice = Convert.ToDecimal(_dtPricePlan.Rows[i]["Price"]);
                                break;
                            }
                        }
                    }
                    if (PremiumFlag)
                        temp += _premiumToppingNum * premiumPrice;
                }
            }
            return NewMenuDao.MenuPriceUp(temp,1);

        }
        /// <summary>
        /// Moves the total by the change in topping price. On init, slot 3 is preset to the new
        /// price so the total stays put.
        /// </summary>
        private void CountToppingPrice(bool isInit = false)
        {
            decimal price = GetToppingPrice();
            if (isInit) _pizzaPartPrice[3] = price;
            _pizzaPrice = _pizzaPrice + price - _pizzaPartPrice[3];
            _pizzaPartPrice[3] = price;
            CountToppingCalorie();
        }
        /// <summary>
        /// All-over toppings add their full calories; part toppings are summed and then divided by
        /// the split count.
        /// </summary>
        private void CountToppingCalorie()
        {
            _toppingCalorie = 0;
            DataRow[] drAllOver = _dtSelectTopping.Select("(Position = 1) AND (IsMinus = 'False')");
            foreach (DataRow dr in drAllOver)
            {
                DataRow[] dr1 = LocalBean.DsPizzaConfig.Tables[4].Select("ID=" + dr["ToppingID"]);
                if (dr1.Length > 0)
                {
                    _toppingCalorie += dr1[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dr1[0]["Calorie"]);
                }
            }
            int toppingCalorie = 0;
            DataRow[] drTopping = _dtSelectTopping.Select("(Position > 1) AND (IsMinus = 'False')");
            foreach (DataRow dr in drTopping)
            {
                DataRow[] dr1 = LocalBean.DsPizzaConfig.Tables[4].Select("ID=" + dr["ToppingID"]);
                if (dr1.Length > 0)
                {
                    toppingCalorie += dr1[0]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dr1[0]["Calorie"]);
                }
            }
            // Integer division truncates, so 250 calories over 2 parts add 125.
            _toppingCalorie += toppingCalorie / _splitNum;


        }
        /// <summary>
        /// Counts part additions minus part removals divided by the split, plus all-over additions,
        /// minus the type's default count; rows named with "! FREE" at the end are skipped.
        /// </summary>
        private void GetToppingNum()
        {
            _toppingNum = Convert.ToDecimal(
                                _dtSelectTopping.Select("(Position > 1) AND (IsMinus = 'False') AND (ToppingName NOT LIKE '%! FREE')").Length -
                                _dtSelectTopping.Select("(IsMinus = 'true') AND (Position > 1)").Length)
                                 / Convert.ToDecimal(_splitNum)
                                + Convert.ToDecimal(_dtSelectTopping.Select("(IsMinus = 'False') AND (Position = 1) AND (ToppingName NOT LIKE '%! FREE')").Length)
                                - _defaultToppingNum;
        }
        /// <summary>
        /// Works out how many toppings are charged. Removing a base topping and adding another
        /// counts as a swap, swaps up to setLimit are free, and additions beyond the removals are
        /// always charged. Part rows weigh 1/_splitNum.
        /// </summary>
        private void GetToppingNum2()
        {
            decimal totalToppingNum = 0;
            decimal totalPremiumToppingNum = 0;
            decimal subBaseTopping = 0;
            decimal topping = 0;
            decimal setLimit = 4;
            decimal calNormalNum = 0;
            decimal calInheritNum = 0;
            decimal calPNum = 0;
            decimal calInNum = 0;
            decimal toppingPNum = 0;
            decimal calInPNum = 0;
            try
            {
                // The free swap limit is config key 110, falling back to 4 when it is null or
                // cannot be read.
                setLimit = LocalBean.Gc(110).Equals(DBNull.Value) ? 4 : Convert.ToDecimal(LocalBean.Gc(110));
            }
            catch (Exception)
            {

                setLimit = 4;
            }
            
            foreach (DataRow dr in _dtSelectTopping.Rows)
            {
                // Names containing "! FREE" never count; names containing "! PREMIUM" also count
                // toward the premium figure.
                if (dr["ToppingName"].ToString().IndexOf("! FREE", StringComparison.OrdinalIgnoreCase) > -1) continue;
                bool isPremium = dr["ToppingName"].ToString().IndexOf("! PREMIUM", StringComparison.OrdinalIgnoreCase) > -1;
                // Only removed base toppings are counted on the base side; included base toppings
                // cost nothing.
                if (dr["IsBaseTopping"].Equals(true))
                {
                    if (dr["IsMinus"].Equals(true))
                    {
                        if (dr["Position"].Equals(1))
                        {
                            subBaseTopping++;
                            if (isPremium)
                                calInPNum++;
                        }
                        else
                        {
                            subBaseTopping = subBaseTopping + (1 / Convert.ToDecimal(_splitNum));
                            if (isPremium)
                                calInPNum = calInPNum + (1 / Convert.ToDecimal(_splitNum));
                        }
                    }
                }
                else
                {
                    if (dr["Position"].Equals(1))
                    {
                        topping++;
                        if (isPremium)
                            toppingPNum++;
                    }
                    else
                    {
                        topping = topping + (1 / Convert.ToDecimal(_splitNum));
                        if (isPremium)
                            toppingPNum = toppingPNum + (1 / Convert.ToDecimal(_splitNum));
                    }
                }
            }
            // For example, with a limit of 4, 5 removals and 7 additions: min(7, 5) - 4 = 1
            // charged swap plus 7 - 5 = 2 extra additions gives 3.
            calNormalNum = Math.Min(topping, subBaseTopping) - setLimit;
            if (calNormalNum < 0) calNormalNum = 0;
            calInheritNum = topping - subBaseTopping;
            if (calInheritNum < 0) calInheritNum = 0;
            totalToppingNum = calNormalNum + calInheritNum;
            // Premium toppings use the same rule; calInPNum is reused to hold the extra premium
            // additions.
            calPNum = Math.Min(toppingPNum, calInPNum) - setLimit;
            if (calPNum < 0) calPNum = 0;
            calInPNum = toppingPNum - calInPNum;
            if (calInPNum < 0) calInPNum = 0;
            totalPremiumToppingNum = calPNum + calInPNum;
            _toppingNum = totalToppingNum;
            _premiumToppingNum = totalPremiumToppingNum;


        }
        /// <summary>
        /// Recomputes the part prices, then returns the current sum minus the starting sum. For
        /// example, a base rising from 2.00 to 3.00 and toppings from 1.80 to 2.80 give 2.00.
        /// </summary>
        private decimal GetPriceChange()
        {
            CountBasePrice();
            CountToppingPrice();
            return
                    _pizzaPartPrice[0] + _pizzaPartPrice[1] + _pizzaPartPrice[2] + _pizzaPartPrice[3] -
                    _primePrice[0] - _primePrice[1] - _primePrice[2] - _primePrice[3];
        }


    }
}
