/*
 * Lets the user attach comments to one order line, with optional price and calorie changes, and
 * saves them. InitDish loads the line's existing comments into _dtTemp, and their price and
 * calorie totals become the baseline that BtnFinClick subtracts, so only the change is reported.
 * The catalogue in _dt is shown as paged buttons that the name boxes can filter. Clicking a
 * button, or adding a typed temp comment, appends a row to _dtTemp, or replaces the row picked in
 * the list. An action button picked first prefixes the next comment's name and scales its price
 * and calorie, then is cleared.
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
using Epos.DAL.Dao;
using Epos_Resource;
using EposControl;
namespace Epos_old.Forms
{
    public partial class CommentForm : Form
    {
        /// <summary>
        /// Order line whose comments are edited; also used on save to read back the line price.
        /// </summary>
        private int _orderDetailId;
        /// <summary>
        /// Quantity of the dish on the order line, the upper bound for _selDishQty.
        /// </summary>
        private int _dishQty;
        /// <summary>
        /// How many of the dish units the comments apply to, kept between 1 and _dishQty by the
        /// quantity buttons.
        /// </summary>
        private int _selDishQty;
        /// <summary>
        /// Full comment catalogue that the buttons and the name filter draw from.
        /// </summary>
        private DataTable _dt = new DataTable();
        private DataTable _dtAction = new DataTable();
        /// <summary>
        /// Comments currently on the dish, edited in memory until Save passes the whole table to
        /// CommentBiz.InsertComment.
        /// </summary>
        private DataTable _dtTemp = new DataTable();
        private int _pageIndex;
        private const int PageSize = 30;
        private int _actionId;
        private bool _isAction;
        /// <summary>
        /// Multiplier taken from the selected action's Price; 1 means no action is active.
        /// </summary>
        private decimal _priceChange = 1;
        private int _suiteId;
        /// <summary>
        /// DataTable.Select expression built by BindSuggest from the name boxes; null or empty
        /// selects every row.
        /// </summary>
        private string _fliterString;
        /// <summary>
        /// Sum of PriceChange already on the dish when it was loaded, subtracted on save.
        /// </summary>
        private decimal _defaultPrice;
        /// <summary>
        /// Sum of Calorie already on the dish when it was loaded, subtracted on save.
        /// </summary>
        private int _defaultCalorie;
        private int _calorie;
        private decimal _dishPrice;
        private string _actionName = "";
        private string _actionName1 = "";
        private string _actionName2 = "";
        /// <summary>
        /// Row of _dtTemp picked in the list view, or -1 when none is picked; Add, Delete and Edit
        /// Price then act on the end of the list.
        /// </summary>
        private int _dtIndex = -1;

        /// <summary>
        /// Action buttons are labelled and the catalogue buttons drawn here, but the dish's own
        /// comments only load when InitDish is called.
        /// </summary>
        public CommentForm()
        {
            InitializeComponent();
            Resources();
            InitCommandAction();
            InitComment();
            Disposed += CommentFormDisposed;
        }

        /// <summary>
        /// Must be called before showing the form for a dish. The defaults are zeroed before InitDt
        /// because InitDt adds to them, so a reused form would otherwise carry the previous dish's
        /// totals. The quantity box is hidden for suite items (suiteId other than 0).
        /// </summary>
        public void InitDish(int id, int qty, int suiteId, decimal dishPrice)
        {
            _orderDetailId = id;
            groupBox3.Visible = suiteId == 0;
            _dishQty = qty;
            _dishPrice = dishPrice;
            _selDishQty = 1;
            lbQTY.Text = "1";
            _suiteId = suiteId;
            _defaultPrice = 0;
            _defaultCalorie = 0;
            InitDt();
            tbEName.Text = "";
            tbCName.Text = "";
            tbPrice.Text = "";
            tbCalorie.Text = "";
        }

        void CommentFormDisposed(object sender, EventArgs e)
        {
            if (_dt != null)
            {
                _dt.Dispose();
            }
            if (_dtAction != null)
            {
                _dtAction.Dispose();
            }
            if (_dtTemp != null)
            {
                _dtTemp.Dispose();
            }
        }

        /// <summary>
        /// Replaces the designer captions with localized text looked up by key.
        /// </summary>
        private void Resources()
        {
            btnClose.Text = GetResource.GetNamebyKey("CancelMessage");
            btnNext.Text = GetResource.GetNamebyKey("Next");
            btnPrev.Text = GetResource.GetNamebyKey("Prev");
            lbtitle.Text = GetResource.GetNamebyKey("Comment");
            btnAll.Text = GetResource.GetNamebyKey("All");
            btnDel.Text = GetResource.GetNamebyKey("Del");
            btnFin.Text = GetResource.GetNamebyKey("Fin");
            groupBox3.Text = GetResource.GetNamebyKey("OperateDishQuantity");
            columnHeader1.Text = GetResource.GetNamebyKey("Comment");
            columnHeader2.Text = GetResource.GetNamebyKey("Cost");
            btnPrice.Text = GetResource.GetNamebyKey("EditPrice");
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Loads the dish's existing comments and adds their price and calorie to the baselines.
        /// For example, rows of 1.50 and 0.50 give _defaultPrice 2.00. It then redraws the list and
        /// reloads the catalogue.
        /// </summary>
        private void InitDt()
        {
            _dtTemp = CommentBiz.GetDishComment(_orderDetailId);
            foreach (DataRow dr in _dtTemp.Rows)
            {
                if (!dr["priceChange"].Equals(DBNull.Value))
                    _defaultPrice += Convert.ToDecimal(dr["priceChange"]);
                if(!dr["Calorie"].Equals(DBNull.Value))
                    _defaultCalorie += Convert.ToInt32(dr["Calorie"]);
            }
            InitListView();
            InitComment();
        }

        private void FillButton(DataTable dtable)
        {
            FillButton(dtable.Select(_fliterString));
        }

        /// <summary>
        /// Shows one page of up to 30 matching rows. Page 1 covers indexes 30 to 59. With 45
        /// matches, Next shows on page 0 (30 &lt; 45) and hides on page 1 (60 is not &lt; 45).
        /// </summary>
        private void FillButton(DataRow[] dr)
        {
            Common.ControlClear(Panel_Comment.Controls, true);

            for (int i = _pageIndex * PageSize; i < (_pageIndex + 1) * PageSize && i < dr.Length; i++)
            {
                // CenterText stores the row's index in the filtered array so the click handler can
                // find the row again by reapplying the same filter.
                ComboButton cbt = new ComboButton
                {
                    CenterText = i.ToString(),
                    TopText = dr[i]["DisplayName"].ToString(),
                    BrText =
                        dr[i]["Price"].Equals(0m)
                            ? ""
                            : string.Format("{0:F2}", dr[i]["Price"]),
                    ButtonColor =
                        dr[i]["Color"].Equals(DBNull.Value) || dr[i]["Color"].ToString().Length != 7
                            ? Color.DarkSlateBlue
                            : Color.FromArgb(Convert.ToInt32("FF" + dr[i]["Color"].ToString().Remove(0, 1), 16)),
                    Margin = new Padding(0)
                };
                // The price text is blank when Price is a decimal zero; otherwise it shows
                // NewMenuDao.MenuPriceUp of that price with 1.
                if (cbt.BrText.Length > 0)
                {
                    cbt.BrText = string.Format("{0:F2}", NewMenuDao.MenuPriceUp(Convert.ToDecimal(cbt.BrText), 1));
                }
                cbt.MouseClick += SelectCommentButtonClick;
                Panel_Comment.Controls.Add(cbt);

            }
            btnPrev.Visible = _pageIndex > 0;
            btnNext.Visible = (_pageIndex + 1) * PageSize < dr.Length;
        }

        /// <summary>
        /// Reruns _fliterString on _dt and uses the index kept in CenterText, so the filter and _dt
        /// must not change between drawing and clicking.
        /// </summary>
        private void SelectCommentButtonClick(object sender, EventArgs e)
        {
            int i = Convert.ToInt32(((ComboButton)sender).CenterText);
            DataRow[] dr = _dt.Select(_fliterString);
            if (dr.Length > i)
            {
                string name;
                string name1;
                string name2;
                string price;
                int cal;
                // With an action active, its names are prefixed and price and calorie are
                // multiplied. A 2.00 comment under an action priced 1.5 gives 3.00, and 100
                // calories give 150.
                if (_isAction)
                {
                    name = _actionName + " " + dr[i]["DisplayName"];
                    name1 = _actionName1 + " " + dr[i]["NameLanguage1"];
                    name2 = _actionName2 + " " + dr[i]["NameLanguage2"];
                    price = string.Format("{0:F2}",
                                          Convert.ToDecimal(dr[i]["Price"]) * _priceChange);
                    cal = dr[i]["Calorie"].Equals(DBNull.Value)
                              ? 0
                              : Convert.ToInt32(Convert.ToInt32(dr[i]["Calorie"]) * _priceChange);
                }
                else
                {
                    name = dr[i]["DisplayName"].ToString();
                    name1 = dr[i]["NameLanguage1"].ToString();
                    name2 = dr[i]["NameLanguage2"].ToString();
                    price = string.Format("{0:F2}", dr[i]["Price"]);
                    cal = dr[i]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dr[i]["Calorie"]);
                }

                DataRow dr1 = _dtTemp.NewRow();
                // CommentType 0 is a regular catalogue comment stored in CommentID; any other type
                // is a temp comment stored in TempCommentID, with the other id set to 0.
                if (dr[i]["CommentType"].Equals(0))
                {
                    dr1["CommentID"] = dr[i]["ID"];
                    dr1["TempCommentID"] = 0;
                }
                else
                {
                    dr1["CommentID"] = 0;
                    dr1["TempCommentID"] = dr[i]["ID"];
                }
                dr1["CommentActionID"] = _actionId;
                dr1["PriceChange"] = string.Format("{0:F2}", NewMenuDao.MenuPriceUp(Convert.ToDecimal(price), 1));
                dr1["CommentName"] = name;
                dr1["NameLanguage1"] = name1;
                dr1["NameLanguage2"] = name2;
                dr1["Calorie"] = cal;
                // With nothing picked the new row is appended; otherwise it takes the picked row's
                // place at the same position.
                if (_dtIndex == -1)
                {
                    _dtTemp.Rows.InsertAt(dr1, _dtTemp.Rows.Count);
                }
                else
                {
                    _dtTemp.Rows.RemoveAt(_dtIndex);
                    _dtTemp.Rows.InsertAt(dr1, _dtIndex);
                }
                // An action applies to one comment only, so its state and button colours are reset
                // after use.
                _actionName1 = _actionName2 = _actionName = "";
                _priceChange = 1;
                _actionId = 0;
                _isAction = false;
                SetbtColor();
                InitListView();
            }
        }

        /// <summary>
        /// Rebuilds the list from _dtTemp and recounts _calorie. The hidden first column holds each
        /// row's index in _dtTemp, and ListView1MouseClick reads it. The selection is cleared
        /// because the indexes may have shifted.
        /// </summary>
        private void InitListView()
        {
            listView1.Items.Clear();
            _calorie = 0;
            for (int i = 0; i < _dtTemp.Rows.Count; i++)
            {
                var lv = new ListViewItem(i.ToString());
                lv.SubItems.Add(_dtTemp.Rows[i]["CommentName"].ToString());
                lv.SubItems.Add(string.Format("{0:F2}", Convert.ToDecimal(_dtTemp.Rows[i]["PriceChange"])));
                listView1.Items.Add(lv);
                _calorie += _dtTemp.Rows[i]["Calorie"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(_dtTemp.Rows[i]["Calorie"]);
            }
            _dtIndex = -1;
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            _pageIndex++;
            FillButton(_dt);
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            _pageIndex--;
            FillButton(_dt);
        }

        private void InitComment()
        {
            _dt = CommentBiz.GetAllComment();
            FillButton(_dt);
        }

        /// <summary>
        /// Uses the cached action table when it has rows, otherwise loads it. Rows 0 to 4 label
        /// btnAC1 to btnAC5, so the table needs at least five rows.
        /// </summary>
        private void InitCommandAction()
        {
            _dtAction = LocalBean.DtAction.Rows.Count == 0
                ? CommentBiz.GetCommentAction()
                : LocalBean.DtAction;
            for (int i = 0; i < 5; i++)
            {
                foreach (Control c in panel_Action.Controls)
                {
                    if (c.Name.Equals("btnAC" + (i + 1)))
                    {
                        c.Text = _dtAction.Rows[i]["DisplayName"].ToString();
                        c.ForeColor = Color.Gold;
                        break;
                    }
                }
            }
            SetbtColor();
        }

        private void SetbtColor()
        {
            foreach (Control t in panel_Action.Controls)
            {
                t.BackColor = Color.DarkSlateBlue;
            }
        }

        /// <summary>
        /// The last character of the button name is the action number, so "btnAC3" reads row 2.
        /// Clicking the active action again turns it off.
        /// </summary>
        private void AcClick(object sender, EventArgs e)
        {
            var bt = (Button) sender;
            string name = bt.Name;
            int result = int.Parse(name[name.Length - 1].ToString());
            if (_actionId == result)
            {
                _priceChange = 1;
                _actionId = 0;
                _actionName1 = _actionName2 = _actionName = "";
                bt.BackColor = Color.DarkSlateBlue;
                _isAction = false;
                return;
            }
            _priceChange = Convert.ToDecimal(_dtAction.Rows[result - 1]["Price"]);
            _actionId = result;
            _actionName = _dtAction.Rows[result - 1]["DisplayName"].ToString();
            _actionName1 = _dtAction.Rows[result - 1]["NameLanguage1"].ToString();
            _actionName2 = _dtAction.Rows[result - 1]["NameLanguage2"].ToString();
            SetbtColor();
            bt.BackColor = Color.Red;
            _isAction = true;
        }

        /// <summary>
        /// The dish's price change is the new PriceChange total minus the baseline. For example, a
        /// 2.00 baseline with 2.50 now reports 0.50. Calories are passed the same way. Suite items
        /// use the InsertComment overload that takes the suite id. Setting DialogResult closes the
        /// modal form.
        /// </summary>
        private void BtnFinClick(object sender, EventArgs e)
        {
            decimal temp = 0;
            foreach (DataRow dr in _dtTemp.Rows)
            {
                if (!dr["priceChange"].Equals(DBNull.Value))
                    temp += Convert.ToDecimal(dr["priceChange"]);
            }
            PizzaMealBean.Price = temp - _defaultPrice;
            if (_suiteId == 0)
                CommentBiz.InsertComment(_dtTemp, _orderDetailId, _selDishQty, _dishQty, _calorie -_defaultCalorie);
            else
                CommentBiz.InsertComment(_dtTemp, _orderDetailId, _selDishQty, _dishQty, _suiteId, _calorie - _defaultCalorie);
            DisplayControlBiz.DisplayWrite(1, OrderBiz.GetOrderDetailPrice(_orderDetailId, _suiteId));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes the picked row, or the last row when none is picked; an empty list removes
        /// nothing.
        /// </summary>
        private void BtnDelClick(object sender, EventArgs e)
        {
            int index = (_dtIndex == -1 ? listView1.Items.Count - 1 : _dtIndex);
            if (index >= 0)
            {
                _dtTemp.Rows.RemoveAt(index);
            }
            InitListView();
        }

        private void ListView1MouseClick(object sender, MouseEventArgs e)
        {
            Common.LvPageChange(e.Y, listView1.Handle, listView1.Height);
            // The hidden first column is the row's index in _dtTemp.
            _dtIndex = Convert.ToInt32(listView1.SelectedItems[0].Text);
        }

        private void BtnAllClick(object sender, EventArgs e)
        {
            _selDishQty = _dishQty;
            lbQTY.Text = _selDishQty.ToString();
        }

        private void BtnOneClick(object sender, EventArgs e)
        {
            _selDishQty = 1;
            lbQTY.Text = _selDishQty.ToString();
        }

        private void BtnAddQClick(object sender, EventArgs e)
        {
            // Stops at the order line's quantity.
            if (_selDishQty >= _dishQty)
            {
                return;
            }
            _selDishQty++;
            lbQTY.Text = _selDishQty.ToString();
        }

        private void BtnSubQClick(object sender, EventArgs e)
        {
            // Stops at 1, so the comments always cover at least one unit.
            if (_selDishQty <= 1)
            {
                return;
            }
            _selDishQty--;
            lbQTY.Text = _selDishQty.ToString();
        }

        /// <summary>
        /// The current price is handed to PriceForm through the shared TempInputBean.TempInputNum
        /// and read back only on OK. It is then reset to 0 so a stale value doesn't reach the next
        /// caller.
        /// </summary>
        private void BtnPriceClick(object sender, EventArgs e)
        {
            int index = (_dtIndex == -1 ? listView1.Items.Count - 1 : _dtIndex);
            if (index >= 0)
            {
                TempInputBean.TempInputNum = Convert.ToDecimal(_dtTemp.Rows[index]["PriceChange"]);
                var pf = new PriceForm(_dtTemp.Rows[index]["CommentName"].ToString());
                if (pf.ShowDialog() == DialogResult.OK)
                {
                    _dtTemp.Rows[index]["PriceChange"] = TempInputBean.TempInputNum;
                    InitListView();
                }
                pf.Dispose();
                TempInputBean.TempInputNum = 0;
            }
        }

        private void BtAddClick(object sender, EventArgs e)
        {
            decimal tempPrice;
            // A failed TryParse leaves the out value at 0, so bad text such as "abc" becomes a
            // price of 0 and the box shows "0"; negatives are also raised to 0.
            if (!decimal.TryParse(tbPrice.Text, out tempPrice))
            {
                tbPrice.Text = "0";
            }
            if (tempPrice < 0)
            {
                tempPrice = 0;
            }

            int tempCalorie;
            if (!int.TryParse(tbCalorie.Text, out tempCalorie))
            {
                tbCalorie.Text = "0";
            }
            if (tempCalorie < 0)
            {
                tempCalorie = 0;
            }

            string name = tbEName.Text.Trim();
            string name1 = tbCName.Text.Trim();
            // If only one name box is filled, its text is used for both languages; if both are
            // empty nothing is added.
            if (name.Length == 0 && name1.Length != 0)
                name = name1;
            else if (name1.Length == 0 && name.Length != 0)
                name1 = name;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            string name2;
            string tempPriceString;
            if (_actionId != 0)
            {
                // LanguageType 1 shows the English-box name in the list, otherwise the Chinese-box
                // name, each with the action prefix when an action is set.
                name2 = GetResource.LanguageType == 1 ? (_actionName + " " + name) : (_actionName + " " + name1.Trim());
                tempPriceString = string.Format("{0:F2}", tempPrice * _priceChange);
            }
            else
            {
                name2 = GetResource.LanguageType == 1 ? name : name1;
                tempPriceString = string.Format("{0:F2}", tempPrice);
            }
            // An exact match on both names reuses the existing comment's id instead of creating a
            // new temp comment.
            DataRow[] dr = _dt.Select(string.Format("NameLanguage1 = '{0}' AND NameLanguage2 = '{1}'",Common.Fliter(name),Common.Fliter(name1)));
            var actionPrefix = _actionName.Length > 0 ? _actionName + " " : "";
            DataRow _dr = _dtTemp.NewRow();
            if (dr.Length > 0)
            {
                if (dr[0]["CommentType"].Equals(0))
                {
                    _dr["CommentID"] = Convert.ToInt32(dr[0]["ID"]);
                    _dr["TempCommentID"] = 0;
                }
                else
                {
                    _dr["CommentID"] = 0;
                    _dr["TempCommentID"] = Convert.ToInt32(dr[0]["ID"]);
                }
            }
            else
            {
                _dr["CommentID"] = 0;
                // A new temp comment is stored with the action prefix in its names. It is also
                // added to _dt without the prefix so that later searches can find it.
                int tempId = CommentBiz.AddTempComment(actionPrefix + name, actionPrefix + name1, tempPrice, tempCalorie);
                _dr["TempCommentID"] = tempId;
                DataRow _dr1 = _dt.NewRow();
                _dr1["ID"] = tempId;
                _dr1["DisplayName"] = GetResource.LanguageType == 1 ? name : name1;
                _dr1["NameLanguage1"] = name;
                _dr1["NameLanguage2"] = name1;
                _dr1["Price"] = tempPrice;
                _dr1["Calorie"] = tempCalorie;
                _dr1["Color"] = "";
                _dr1["CommentType"] = 1;
                _dt.Rows.InsertAt(_dr1, _dt.Rows.Count);
            }
            _dr["CommentActionID"] = _actionId;
            _dr["PriceChange"] = string.Format("{0:F2}",
                NewMenuDao.MenuPriceUp(Convert.ToDecimal(tempPriceString), 1));
            _dr["CommentName"] = name2;
            _dr["NameLanguage1"] = actionPrefix + name;
            _dr["NameLanguage2"] = actionPrefix + name1;
            // Calories are scaled by the action multiplier in the same way as the price.
            _dr["Calorie"] = tempCalorie*_priceChange;
            _dtTemp.Rows.Add(_dr);
            InitListView();
            _actionId = 0;
            _priceChange = 1;
            _actionName = "";
            _isAction = false;
            SetbtColor();
            BtClearClick(null, null);
        }

        /// <summary>
        /// Caps each name box at 40 characters. The handler is detached while the text is cut so
        /// the change doesn't run it again. Otherwise it returns to page 0 and refilters.
        /// </summary>
        private void TbNameTextChanged(object sender, EventArgs e)
        {
            var txt = sender as STextBox;
            if (txt != null)
            {
                var maxCharacters = 40;
                if (txt.Text.Length > maxCharacters)
                {
                    txt.TextChanged -= TbNameTextChanged;
                    txt.Text = txt.Text.Substring(0, maxCharacters);
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                    txt.TextChanged += TbNameTextChanged;
                    return;
                }
            }
            _pageIndex = 0;
            BindSuggest();
        }

        /// <summary>
        /// Builds a substring match on whichever name boxes are filled, and joins them with AND
        /// when both are. The text goes through Common.Fliter before it is placed in the
        /// expression. Empty boxes clear the filter.
        /// </summary>
        private void BindSuggest()
        {
            if (!string.IsNullOrEmpty(tbCName.Text.Trim()) && !string.IsNullOrEmpty(tbEName.Text.Trim()))
            {
                _fliterString = string.Format("NameLanguage1 like '%{0}%' AND NameLanguage2 like '%{1}%'",
                                              Common.Fliter(tbEName.Text.Trim()),
                                              Common.Fliter(tbCName.Text.Trim()));
            }
            else if (!string.IsNullOrEmpty(tbEName.Text.Trim()) && string.IsNullOrEmpty(tbCName.Text.Trim()))
            {
                _fliterString = string.Format("NameLanguage1 like '%{0}%'",
                                              Common.Fliter(tbEName.Text.Trim()));
            }
            else if (string.IsNullOrEmpty(tbEName.Text.Trim()) && !string.IsNullOrEmpty(tbCName.Text.Trim()))
            {
                _fliterString = string.Format("NameLanguage2 like '%{0}%'",
                                              Common.Fliter(tbCName.Text.Trim()));
            }
            else
            {
                _fliterString = "";
            }
            FillButton(_dt);
        }

        /// <summary>
        /// The handlers are detached while the boxes are cleared, so the catalogue is redrawn once
        /// from page 0 instead of once per box.
        /// </summary>
        private void BtClearClick(object sender, EventArgs e)
        {
            tbCName.TextChanged -= TbNameTextChanged;
            tbEName.TextChanged -= TbNameTextChanged;
            tbCName.Text = "";
            tbEName.Text = "";
            tbPrice.Text = "";
            tbCalorie.Text = "";
            tbCName.TextChanged += TbNameTextChanged;
            tbEName.TextChanged += TbNameTextChanged;
            _fliterString = "";
            _pageIndex = 0;
            FillButton(_dt);
        }
    }
}
