/*
 * Shows the rows of a table as a paged grid of side-dish buttons, eight per page, and records a
 * sub-dish for the order when one is pressed. Init stores the table, resets the page counters and
 * works out the page count, then InitSideDish builds the buttons of the current page and sets the
 * Pre and Next buttons. The page handlers move _dishPage and _pageStart and rebuild. Each button's
 * Name holds its row index, which the click handler uses to find the row's ID; the handler closes
 * the form once OrdersBean.OrderSubDishNum reaches OrdersBean.SubDishNum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Dao;

namespace Epos_old.Forms
{
    public partial class SuiteSideDish : Form
    {
        
        #region 變量
        /// <summary>
        /// 每頁顯示的品項數
        /// </summary>
        private const int PageSize = 8;
        /// <summary>
        /// Index of the next row to turn into a button; InitSideDish advances it, so it ends just
        /// past the last row shown.
        /// </summary>
        private int _pageStart = 0;
        /// <summary>
        /// Total page count from GetPage, used by PageControl to tell the last page.
        /// </summary>
        private int _pageNum = 0;
        /// <summary>
        /// Current page, counted from 1.
        /// </summary>
        private int _dishPage = 1;
        /// <summary>
        /// Rows to show; stays null until Init runs, so Init must come before any paging or click.
        /// </summary>
        private DataTable _dtDish;
        #endregion
        public SuiteSideDish(int locationLeft,int locationTop)
        {
            // The form uses a manual start position, so the Left and Top set after this call keep
            // the caller's placement.
            InitializeComponent();
            this.Left = locationLeft;
            this.Top = locationTop;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dtSubDish">品項表</param>
        public void Init(DataTable dtSubDish)
        {
            //初始化LIST和分頁記數器
            _pageStart = 0;
            _pageNum = 0;
            _dishPage = 1;
            _dtDish = dtSubDish;
            // GetPage reads _dtDish, so the table has to be stored first.
            _pageNum = GetPage();
            InitSideDish();
        }
        /// <summary>
        /// 初始化品項按鈕
        /// </summary>
        private void InitSideDish()
        {
            // Clearing first keeps the buttons of the page before from staying in the panel.
            fl_sidedish.Controls.Clear();
            //將數據庫中的品項生成按鈕
            while ((_pageStart < (_dishPage * PageSize)) && (_dtDish.Rows.Count != _pageStart))
            {
                // 根據配置創建菜品按鈕，生成按鈕對象
                EposControl.ComboButton btnBetDish = CreateButton(_dtDish, _pageStart);
                //添加到制定容器里面
                fl_sidedish.Controls.Add(btnBetDish);
                // The loop stops at the page end or at the last row, whichever comes first: with
                // 17 rows, page 3 starts at 16 and shows one button.
                _pageStart++;
            }
            // Run after the buttons are built so the arrows match the new _dishPage.
            PageControl(); // 顯示分頁按鈕
        }

        /// <summary>
        /// 數據庫信息生成按鈕
        /// </summary>
        /// <param name="dt">配置表</param>
        /// <param name="i">根據第幾個生成</param>
        /// <returns>菜品按鈕</returns>
        private EposControl.ComboButton CreateButton(DataTable dt, int i)
        {
            EposControl.ComboButton _comboButton = new EposControl.ComboButton();
            // The row index in Name lets BtSideClick find the row again.
            _comboButton.Name = i.ToString();
            // A zero price gives an empty corner text, which later counts as 0.
            _comboButton.BrText = Convert.ToDecimal(dt.Rows[i]["price"]) != 0 ? string.Format("{0:F2}", dt.Rows[i]["Price"]) : "";
            _comboButton.Width = 155;
            _comboButton.BWidth = 155;
            _comboButton.BTopWidth = 143;
            _comboButton.BRightHeight = 15;
            _comboButton.BRightWidth = 62;
            _comboButton.Margin = new System.Windows.Forms.Padding(0);
            // A colour text such as "#336699" loses its first character and gets "FF" in front,
            // giving "FF336699", read in base 16 as an opaque ARGB colour; no column or an empty
            // value falls back to DarkSlateBlue.
            _comboButton.ButtonColor = dt.Columns.Contains("Color") && dt.Rows[i]["Color"].ToString().Length != 0 ? Color.FromArgb(Convert.ToInt32("FF" + dt.Rows[i]["Color"].ToString().Remove(0, 1), 16)) : Color.DarkSlateBlue;

            if (_comboButton.BrText.Length > 0)
            {
                // Only a non-empty price goes through MenuPriceUp and is formatted again to two
                // decimals.
                _comboButton.BrText = string.Format("{0:F2}", NewMenuDao.MenuPriceUp(Convert.ToDecimal(_comboButton.BrText), 1));
            }
            // When the flag is null or both names match, one line with the first name fills the
            // full 30-pixel top area.
            if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) || dt.Rows[i]["NameLanguage1"].ToString().Trim() == dt.Rows[i]["NameLanguage2"].ToString().Trim())
            {
                _comboButton.TopText = dt.Rows[i]["NameLanguage1"].ToString();
                _comboButton.BTopHeight = 30;
                _comboButton.BTopHeight2 = 0;
            }
            else
            {
                // Flag 1 or 2 shows one of the names; 3 splits the top into two 15-pixel lines;
                // other values set no top text.
                switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                {
                    case 1:
                        _comboButton.TopText = dt.Rows[i]["NameLanguage1"].ToString();
                        _comboButton.BTopHeight = 30;
                        _comboButton.BTopHeight2 = 0;
                        break;
                    case 2:
                        _comboButton.TopText = dt.Rows[i]["NameLanguage2"].ToString();
                        _comboButton.BTopHeight = 30;
                        _comboButton.BTopHeight2 = 0;
                        break;
                    case 3:
                        _comboButton.TopText = dt.Rows[i]["NameLanguage1"].ToString();
                        _comboButton.TopText2 = dt.Rows[i]["NameLanguage2"].ToString();
                        _comboButton.BTopHeight = 15;
                        _comboButton.BTopHeight2 = 15;
                        break;
                }
            }
            _comboButton.MouseClick += BtSideClick;
            return _comboButton;
        }
        /// <summary>
        /// 關閉
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            DelegateBiz.CloseSideDish();
        }
        /// <summary>
        /// 加附加項點擊之後的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSideClick(object sender, EventArgs e)
        {
            // InsertSubDish's result is kept in OrderDetailId and decides below whether the dish
            // is sent.
            OrdersBean.OrderDetailId = (DishBiz.InsertSubDish(0, Convert.ToInt32(_dtDish.Rows[int.Parse(((Control)(sender)).Name)]["ID"]), 1));
            string value = ((EposControl.ComboButton)sender).BrText;
            // The button's price text, or 0 when it is empty, goes to the display.
            DisplayControlBiz.DisplayWrite(1, Convert.ToDecimal(value.Equals("") ? "0" : value));
            OrdersBean.OrderSubDishNum++;
            if (OrdersBean.OrderDetailId != 0)
            {
                // On a non-zero result OrderDetailId is replaced by TempDishId before SendDish
                // runs.
                OrdersBean.OrderDetailId = OrdersBean.TempDishId;
                DelegateBiz.SendDish();

            }
            // Reaching the required count of sub-dishes closes the form.
            if (OrdersBean.OrderSubDishNum >= OrdersBean.SubDishNum)
            {
                DelegateBiz.CloseSideDish();
            }

        }
        /// <summary>
        /// 獲取分頁數
        /// </summary>
        /// <returns>分頁數</returns>
        private int GetPage()
        {

            // Rounds the row count up to whole pages: 17 rows gives 17/8 = 2.125, a fraction above
            // zero, so 2 + 1 = 3 pages; 16 rows gives exactly 2.
            return ((Convert.ToDouble(_dtDish.Rows.Count) / PageSize) % 1) <= 0 ? Convert.ToInt32(_dtDish.Rows.Count) / PageSize : Convert.ToInt32(_dtDish.Rows.Count) / PageSize + 1;


        }
        /// <summary>
        /// 控制上一頁和下一頁的可見性
        /// </summary>
        private void PageControl()
        {
            if (_dishPage == 1)
            {
                bt_pre.Visible = false;
                bt_next.Visible = true;
            }
            if (_dishPage > 1 && _dishPage < _pageNum)
            {
                bt_pre.Visible = true;
                bt_next.Visible = true;
            }
            if (_dishPage == _pageNum)
            {
                bt_pre.Visible = true;
                bt_next.Visible = false;
            }
            // Checked last so a single page hides both arrows, overriding the first and third
            // checks.
            if (_dishPage == 1 && _pageNum == 1)
            {
                bt_pre.Visible = false;
                bt_next.Visible = false;
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtPreClick(object sender, EventArgs e)
        {
            _dishPage--;
            // The first row of page n is n*8-8: going back from page 3 to 2 sets the start to 8.
            _pageStart = _dishPage * PageSize - PageSize;
            InitSideDish();
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtNextClick(object sender, EventArgs e)
        {
            _dishPage++;
            // Going from page 1 to 2 sets the start to 8, the first row of page 2.
            _pageStart = _dishPage * PageSize - PageSize;
            InitSideDish();
        }
    }
}
