/*
 * Lets the operator add pizzas and other products to the current order from one touch screen.
 * Pizza types from PizzaBiz.GetPizza fill the left grid with one size/price button per dish, and
 * category buttons fill a side column; picking a category, or typing a name or barcode, loads a
 * DataTable whose rows are paged into the 30 product slots. A one-second timer drives both the
 * text search, by polling the text box, and a countdown that narrows the form back to 623 pixels,
 * hiding the product panel. Dish clicks insert through DishBiz, PizzaBiz or DelegateBiz and then
 * call DelegateBiz.SendDish. InitPizza must run before anything appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Epos_Resource;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using static Epos.DAL.Biz.PizzaBiz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using EposControl;

namespace Epos_old.Forms
{
	public partial class PizzaForm : Form
	{
		/// <summary>
		/// Page of the pizza grid now shown; FillPizza draws only the types whose PageIndex equals
		/// it.
		/// </summary>
		private int _pageIndex;
		/// <summary>
		/// Weighted dish count built in InitPizza (1 per dish in the first six, 2 per dish after),
		/// which BtnNextClick compares with (_pageIndex + 1) * PageSize.
		/// </summary>
		private int _pageCount;
		private readonly SuiteSideDish _sdd = new SuiteSideDish(0, 116);
		/// <summary>
		/// Page of the product grid; slot k on page p shows _dtDish row p * 30 + k.
		/// </summary>
		private int _dishPageIndex;
		private List<StPizzaType> _pizzaList = new List<StPizzaType>();
		private DataTable _dtDish = new DataTable();
		private DataTable _dtClass = new DataTable();
		private const int PageSize = 12;
		private const int DishPageSize = 30;
		/// <summary>
		/// Seconds left before the product panel collapses; reset to 30 whenever products are shown
		/// or a dish is added, and shown in label1.
		/// </summary>
		private int _shopTime = DishPageSize;
		/// <summary>
		/// 0 means barcode search and 1 means name search; passed to DishBiz.GetDishList, and the
		/// button text names the mode a click switches to.
		/// </summary>
		private int _searchType = 1;
		/// <summary>
		/// Menu the categories were last loaded for; -1 forces the first load in InitPizza.
		/// </summary>
		private int _menuId = -1;
		/// <summary>
		/// Row of _dtClass shown first in the category column; _classPageEnd is one past the last
		/// row shown.
		/// </summary>
		private int _classPageStart;
		private int _classPageEnd = PageSize - 4;
		/// <summary>
		/// Pizza class last loaded; -1 forces the first GetPizza call.
		/// </summary>
		private int _classId = -1;
		/// <summary>
		/// Text box content as last seen by the timer, so a search runs only when it changes.
		/// </summary>
		private string _inputText = string.Empty;

		#region "Init"

		public PizzaForm()
		{
			InitializeComponent();
			// Overrides the designer texts with localized ones.
			btnClose.Text = GetResource.GetNamebyKey("Close");
			btnNext.Text = GetResource.GetNamebyKey("Next");
			btnNext1.Text = GetResource.GetNamebyKey("Next");
			btnPrev.Text = GetResource.GetNamebyKey("Prev");
			btnPrev1.Text = GetResource.GetNamebyKey("Prev");
			// The size table is shared in LocalBean and loaded only once, by whichever form finds
			// it empty first.
			if (LocalBean.DtPizzaSize.Rows.Count == 0)
			{
				LocalBean.DtPizzaSize = PizzaBiz.GetPizzaSize();
			}
			Disposed += PizzaFormDisposed;
			// Lets other forms close this form's side-dish window; removed again on dispose.
			DelegateBiz.CloseSuiteSideDish += CloseSideDish;
			// 623 pixels shows only the pizza grid and the category column; FillDish widens to
			// 1024 to show products.
			Width = 623;
		}

		private void PizzaFormDisposed(object sender, EventArgs e)
		{
			if (_dtDish != null)
			{
				_dtDish.Dispose();
			}
			if (_dtClass != null)
			{
				_dtClass.Dispose();
			}
			// Unhooks the handler so the event no longer calls into a disposed form.
			DelegateBiz.CloseSuiteSideDish -= CloseSideDish;
			_pizzaList.Clear();
		}

		private void InitPizzaDish()
		{
			_dtClass = DishBiz.GetPizzaDishClass();
			DataRow dr = _dtClass.NewRow();
			// Adds a last category with ID -1; its button passes -1 to GetPizzaDishList like any
			// other category.
			dr["ID"] = -1;
			dr["DisplayName"] = "Open Product History";
			_dtClass.Rows.Add(dr);
			FillClass();
		}

		/// <summary>
		/// The column has 8 rows: 8 category buttons when all fit, otherwise 6 plus Prev/Next in
		/// rows 6 and 7. With 10 categories from start 0: 0 + 8 &lt; 10, so rows 0-5 show and Next
		/// is enabled; after Next, start 6: 6 + 6 &lt; 10 fails, so rows 6-9 show, Prev is enabled
		/// and Next is grey.
		/// </summary>
		private void FillClass()
		{
			Common.ControlClear(pn_DishClass.Controls, true);

			pn_DishClass.Margin = new Padding(0);
			var margin = new Padding(1, 1, 1, 1);
			bool tempPage = _classPageStart > 0;
			bool tempPage2 = tempPage ? _classPageStart + PageSize - 6 < _dtClass.Rows.Count : _classPageStart + PageSize - 4 < _dtClass.Rows.Count;

			_classPageEnd = _classPageStart + (tempPage || tempPage2 ? PageSize - 6 : PageSize - 4);
			int i;
			for (i = _classPageStart; i < _classPageEnd && i < _dtClass.Rows.Count; i++)
			{
				Button bt = Common.BuildButton(_dtClass.Rows[i]["ID"].ToString(), _dtClass.Rows[i]["DisplayName"].ToString(), 82, 60, margin);
				if (_dtClass.Columns.Contains("Color"))
				{
					// A 7-character "#RRGGBB" value loses its '#' and gains an opaque "FF" alpha,
					// so "#FF0000" parses as 0xFFFF0000; null or any other length gives
					// DarkSlateBlue.
					bt.BackColor = (_dtClass.Rows[i]["Color"].Equals(DBNull.Value)
					|| (_dtClass.Rows[i]["Color"].ToString().Length != 7)) ? Color.DarkSlateBlue :
					Color.FromArgb(Convert.ToInt32("FF" + _dtClass.Rows[i]["Color"].ToString().Remove(0, 1), 16));
					bt.ForeColor = Color.Gold;
				}
				else
				{
					bt.BackColor = Color.DarkSlateBlue;
					bt.ForeColor = Color.Gold;
				}
				bt.Click += BtDishClassClick;
				pn_DishClass.Controls.Add(bt);
			}
			// Stores the first row not shown, which Next Page uses as the new start.
			_classPageEnd = i;
			if (tempPage || tempPage2)
			{
				Button bt = Common.BuildButton("ClassPrevPage", "Prev Page", 82, 60, margin);
				bt.BackColor = tempPage ? Color.Red : Color.Gray;
				bt.ForeColor = Color.White;
				bt.Enabled = tempPage;
				bt.Click += BtPageClick;
				pn_DishClass.Controls.Add(bt, 0, PageSize - 6);

				bt = Common.BuildButton("ClassNextPage", "Next Page", 82, 60, margin);
				bt.BackColor = tempPage2 ? Color.Red : Color.Gray;
				bt.ForeColor = Color.White;
				bt.Enabled = tempPage2;
				bt.Click += BtPageClick;
				pn_DishClass.Controls.Add(bt, 0, PageSize - 5);
			}
		}

		private void BtPageClick(object sender, EventArgs e)
		{
			Button rBt = (Button)sender;
			if (rBt.Name.Equals("ClassPrevPage"))
			{
				// Steps back six rows; a start of 1 or less snaps to 0 so the first page again
				// shows all rows without a Prev button.
				_classPageStart -= (PageSize - 6);
				if (_classPageStart <= 1)
				{
					_classPageStart = 0;
				}
			}
			else if (rBt.Name.Equals("ClassNextPage"))
			{
				_classPageStart = _classPageEnd;
			}
			FillClass();
		}

		public void InitPizza(int classId)
		{
			// The pizza list is refetched only for a new class; the same class redraws from the
			// cached list.
			if (_classId != classId)
			{
				_pizzaList = PizzaBiz.GetPizza(classId, PageSize);
				_classId = classId;
			}

			if (_pizzaList.Count >= 0)
			{
				_pageCount = 0;
				foreach (StPizzaType pt in _pizzaList)
				{
					for (int j = 0; j < pt.Dishs.Count; j++)
					{
						if (j < (PageSize / 2))
						{
							_pageCount++;
						}
						else
						{
							_pageCount += 2;
						}
					}
				}
				FillPizza();
			}
			// Categories depend on the active menu, so they reload when OrdersBean.MenuId changes.
			if (_menuId != OrdersBean.MenuId)
			{
				_menuId = OrdersBean.MenuId;
				InitPizzaDish();
			}
		}

		#endregion

		#region "Fill Pizza"

		/// <summary>
		/// Each pizza type takes row Index with its name in column 0 and up to six dish buttons in
		/// columns 1-6; dish j of 6 or more goes on the next row at column j - 5, so dish 6 lands
		/// in column 1 of row Index + 1. Next shows only if some type has a later PageIndex.
		/// </summary>
		private void FillPizza()
		{
			Common.ControlClear(pn_Pizza.Controls, true);
			bool flag = false;
			foreach (StPizzaType pt in _pizzaList)
			{
				if (pt.PageIndex != _pageIndex)
				{
					if (pt.PageIndex > _pageIndex)
					{
						flag = true;
					}
					continue;
				}
				Button bt = Common.BuildButton(pt.Name, pt.Name, 95, 44, new Padding(0));
				bt.BackColor = (pt.Index % 2 == 0) ? Color.Black : Color.Teal;
				bt.ForeColor = Color.White;
				pn_Pizza.Controls.Add(bt, 0, pt.Index);
				for (int j = 0; j < pt.Dishs.Count; j++)
				{
					PizzaDish d = pt.Dishs[j];
					// Dishes whose size ID is missing from the size table get no button.
					DataRow[] rows = LocalBean.DtPizzaSize.Select("ID=" + d.Size);
					if (rows.Length <= 0)
					{
						continue;
					}
					string size = rows[0]["Size"].ToString();
					// A plain number such as "12" becomes 12" with an inch mark; text sizes stay
					// unchanged.
					size = Regex.IsMatch(size, "^\\d+(\\.\\d+)?$") ? size + "\"" : size;
					// The button Name carries the dish ID that BtClick reads back.
					bt = Common.BuildButton(d.ID.ToString(), size + "\r\n" + $"{NewMenuDao.MenuPriceUp(d.Price, 1):F2}", 80, 43, new Padding(0));
					bt.BackColor = d.Color == "" ? Color.DarkSlateBlue : Color.FromArgb(Convert.ToInt32("FF" + d.Color.Remove(0, 1), 16));
					bt.ForeColor = Color.White;
					bt.Click += BtClick;
					if (j < (PageSize / 2))
					{
						pn_Pizza.Controls.Add(bt, j + 1, pt.Index);
					}
					else
					{
						pn_Pizza.Controls.Add(bt, j - (PageSize / 2 - 1), pt.Index + 1);
					}
				}
			}
			btnPrev.Visible = _pageIndex != 0;
			btnNext.Visible = flag;
		}

		/// <summary>
		/// Maps a zero-based slot to the designer's one-based control name, so slot 0 is cbDish1;
		/// returns null when no such control exists.
		/// </summary>
		private ComboButton FindCbById(int id)
		{
			Control[] cm = pn_SelectDish.Controls.Find("cbDish" + (id + 1), false);
			if (cm.Length > 0)
			{
				return ((ComboButton)cm[0]);
			}
			return null;
		}

		private static Color BuildBtBackColor(DataTable dtPage, int i)
		{
			// Uses the same "#RRGGBB" parsing as FillClass, falling back to DarkSlateBlue when the
			// column is missing or the value empty.
			return (!dtPage.Columns.Contains("Color") || (dtPage.Rows[i]["Color"].ToString().Length == 0)) ? Color.DarkSlateBlue : Color.FromArgb(Convert.ToInt32("FF" + dtPage.Rows[i]["Color"].ToString().Remove(0, 1), 16));
		}

		private void FillDish()
		{
			if (_dishPageIndex < 0) _dishPageIndex = 0;
			// Walks the 30 rows of the current page; slots past the end of _dtDish are hidden and
			// disabled.
			for (int i = (_dishPageIndex * DishPageSize); i < ((_dishPageIndex + 1) * DishPageSize); i++)
			{
				ComboButton comboButton = FindCbById(i - (_dishPageIndex * DishPageSize));
				if (comboButton == null)
				{
					continue;
				}
				#region "Content"

				if (i < _dtDish.Rows.Count)
				{
					comboButton.ButtonColor = BuildBtBackColor(_dtDish, i);
					// Config flag 87 picks the caption: null, or both language names equal, shows
					// NameLanguage; 1 or 2 shows that language; 3 stacks both in two 15-pixel
					// lines instead of one 30-pixel line.
					if (LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) ||
						_dtDish.Rows[i]["NameLanguage1"].ToString().Trim() == _dtDish.Rows[i]["NameLanguage2"].ToString().Trim())
					{
						comboButton.TopText = _dtDish.Rows[i]["NameLanguage"].ToString();
						comboButton.BTopHeight = DishPageSize;
						comboButton.BTopHeight2 = 0;
					}
					else
					{
						switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
						{
							case 1:
								comboButton.TopText = _dtDish.Rows[i]["NameLanguage1"].ToString();
								comboButton.BTopHeight = DishPageSize;
								comboButton.BTopHeight2 = 0;
								break;
							case 2:
								comboButton.TopText = _dtDish.Rows[i]["NameLanguage2"].ToString();
								comboButton.BTopHeight = DishPageSize;
								comboButton.BTopHeight2 = 0;
								break;
							case 3:
								comboButton.TopText = _dtDish.Rows[i]["NameLanguage1"].ToString();
								comboButton.TopText2 = _dtDish.Rows[i]["NameLanguage2"].ToString();
								comboButton.BTopHeight = DishPageSize - (DishPageSize / 2);
								comboButton.BTopHeight2 = DishPageSize - (DishPageSize / 2);
								break;
						}
					}
					comboButton.BlText = _dtDish.Rows[i]["Abbreviation"].ToString();
					// Advanced type 4 rows get no price text.
					comboButton.BrText = _dtDish.Rows[i]["Advanced"].Equals(4) ? "" : (string.Format("{0:F2}", NewMenuDao.MenuPriceUp(Convert.ToDecimal(_dtDish.Rows[i]["Price"]), 1)));
					// Stores the absolute row index, which BtDishClick reads back to find the row.
					comboButton.CenterText = i.ToString();
					comboButton.Enabled = comboButton.View = true;
				}
				else
				{
					comboButton.View = comboButton.Enabled = false;
				}
				#endregion
			}
			btnPrev1.Visible = (_dishPageIndex != 0);
			// With 45 rows on page 0, 30 < 45 shows Next; on page 1, 60 < 45 hides it.
			btnNext1.Visible = (_dishPageIndex + 1) * DishPageSize < _dtDish.Rows.Count;
			_shopTime = DishPageSize;
			btnClose.Visible = true;
			gbDish.Visible = true;
			Width = 1024;
		}

		private void BtnNext1Click(object sender, EventArgs e)
		{
			_dishPageIndex++;
			FillDish();
		}

		private void BtnPrev1Click(object sender, EventArgs e)
		{
			_dishPageIndex--;
			FillDish();
		}

		public string LbDishName
		{
			set
			{
				lbDish.Text = value;
			}
		}

		/// <summary>
		/// Gets the row from the clicked slot's CenterText and branches on its Advanced value; each
		/// branch leaves orderDetailId 0 unless a detail was created. Early returns inside the try
		/// skip the web-order log line.
		/// </summary>
		private void BtDishClick(object sender, MouseEventArgs e)
		{
			try
			{
				DelegateBiz.SendHideHistory();
				DelegateBiz.CloseSuiteDishY();
				OrdersBean.TempDishId = 0;
				int orderDetailId = 0;
				lbDish.Text = "";
				int index = Convert.ToInt32(((ComboButton)sender).CenterText);
				int dishId = Convert.ToInt32(_dtDish.Rows[index]["ID"]);
				decimal price = Convert.ToDecimal(_dtDish.Rows[index]["Price"]);
				DelegateBiz.InitShowSubDishMethod(_dtDish.Rows[index]["CanAddSide"].Equals(true));
				//Close all side dish window
				DelegateBiz.CloseSideDish();

				switch (Convert.ToInt32(_dtDish.Rows[index]["Advanced"]))
				{
					case 4:
						int suitCount = 0;
						DataSet dsSuite = DishBiz.GetSuiteBundle(dishId, 0);
						if (dsSuite == null
						|| dsSuite.Tables.Count != 2
						|| dsSuite.Tables[0].Rows.Count == 0
						|| dsSuite.Tables[1].Rows.Count == 0)
						{
							return;
						}
						DataTable dtSuiteIndex = dsSuite.Tables[1];
						dtSuiteIndex.TableName = dtSuiteIndex.Rows[0]["SuiteDishID"].ToString();
						int i, z;
						for (i = 0; i < dsSuite.Tables[0].Rows.Count; i++)
						{
							for (z = 0; z < dtSuiteIndex.Rows.Count; z++)
							{
								if (dsSuite.Tables[0].Rows[i]["Suiteindex"].Equals(dtSuiteIndex.Rows[z]["SuiteArea"]))
								{
									dtSuiteIndex.Rows[z]["Index"] = (i + 1);
								}
							}
							// Adds ceil(IndexCount / 4) per suite part: 5 gives 1.25, so 5 / 4 + 1
							// = 2; 8 gives exactly 2.
							suitCount += Convert.ToDouble(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4 % 1 > 0
											 ? Convert.ToInt32(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4 + 1
											 : Convert.ToInt32(Convert.ToDouble(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4);
						}
						// A total of 4 or less hides this form and opens the Y layout; more opens
						// the X layout.
						if (suitCount <= 4)
						{
							Hide();
							DelegateBiz.OpenSuiteDishY(dtSuiteIndex, 0, dsSuite.Tables[0].Rows.Count);
						}
						else
						{
							DelegateBiz.OpenSuiteDishX(dtSuiteIndex, dsSuite.Tables[0].Rows.Count, 0);
						}
						// The suite window reports the created detail through
						// OrdersBean.TempDishId, which is read and then reset.
						orderDetailId = OrdersBean.TempDishId;
						OrdersBean.TempDishId = 0;
						break;
					case 8:
						DelegateBiz.DelegateOpenCombinationForm(dishId, 0);
						break;
					case 3:
						DelegateBiz.MealFormShow(dishId, true);
						break;
					case 6:
						DelegateBiz.MealFormShow(dishId, false);
						break;
					case -1:
						orderDetailId = DishBiz.InsertTempDish(dishId, 0);
						DisplayControlBiz.DisplayWrite(1, price);
						break;
					case -2:
						orderDetailId = DeliBiz.InsertDeli(dishId);
						DisplayControlBiz.DisplayWrite(1, price);
						break;
					default:
						// A season dish asks for a price first; TopMost is lowered so the dialog
						// can come to the front, and cancelling adds nothing.
						if (Convert.ToBoolean(_dtDish.Rows[index]["SeasonDish"]))
						{
							var f = new PriceForm(dishId, NewMenuDao.MenuPriceUp(Convert.ToDecimal(_dtDish.Rows[index]["Price"]), 1), 0, _dtDish.Rows[index]["dName"].ToString());
							TopMost = false;
							var result = f.ShowDialog();
							TopMost = true;
							f.Dispose();
							if (result != DialogResult.OK)
								break;
						}
						orderDetailId = DishBiz.InsertDish(dishId, 0, false);
						DisplayControlBiz.DisplayWrite(1, price);
						if (_dtDish.Rows[index]["CanAddSide"].Equals(true))
						{
							OrdersBean.SubDishNum++;
						}
						// Once the count of side-capable dishes passes the count already in the
						// order, the side-dish window opens.
						if (OrdersBean.SubDishNum > OrdersBean.OrderSubDishNum)
						{
							OpenSideDish();
						}
						else
						{
							DelegateBiz.CloseSideDish();
						}
						break;
				}
				// Set even when zero; zero then skips the refresh and text-box reset below.
				OrdersBean.OrderDetailId = orderDetailId;
				if (orderDetailId == 0)
				{
					return;
				}
				OrdersBean.DishClassType = 0;
				tbDishName.Text = "";
				tbDishName.Focus();
				DelegateBiz.SendDish();
				_shopTime = DishPageSize;
			}
			catch (Exception ex)
			{
				Common.SaveLogicText(1, "BtDishClick  \n" + ex.Message + "\n" + ex.StackTrace, true);
			}
			OrderBiz.AddWebOrderLog("BtDishClick Pizza Page");
		}

		private static void BtClick(object sender, EventArgs e)
		{
			DelegateBiz.SendHideHistory();
			DelegateBiz.CloseSuiteDishY();
			DelegateBiz.CloseSideDish();
			// Inserts the default pizza for the dish ID held in the button name; a zero result
			// means nothing was added.
			OrdersBean.OrderDetailId = PizzaBiz.InsertDefaultPizza(Convert.ToInt32(((Button)sender).Name));
			if (OrdersBean.OrderDetailId != 0)
			{
				DelegateBiz.SendDish();
			}
			OrderBiz.AddWebOrderLog("BtClick Pizza Page");
		}

		private void BtDishClassClick(object sender, EventArgs e)
		{
			// The button Name holds the category ID from _dtClass.
			_dtDish = DishBiz.GetPizzaDishList(int.Parse(((Button)sender).Name));
			_dishPageIndex = 0;
			FillDish();
			// A category holding a single suite product opens that suite at once, with the same
			// bundle checks and layout rule as BtDishClick.
			if (_dtDish.Rows.Count == 1 && _dtDish.Rows[0]["Advanced"].Equals(4))
			{
				int dishId = Convert.ToInt32(_dtDish.Rows[0]["ID"]);
				int suiteCount = 0;
				DataSet dsSuite = DishBiz.GetSuiteBundle(dishId, 0);
				if (dsSuite == null
				|| dsSuite.Tables.Count != 2
				|| dsSuite.Tables[0].Rows.Count == 0
				|| dsSuite.Tables[1].Rows.Count == 0)
				{
					return;
				}
				DataTable dtSuiteIndex = dsSuite.Tables[1];
				dtSuiteIndex.TableName = dtSuiteIndex.Rows[0]["SuiteDishID"].ToString();
				for (int i = 0; i < dsSuite.Tables[0].Rows.Count; i++)
				{
					for (int z = 0; z < dtSuiteIndex.Rows.Count; z++)
					{
						if (dsSuite.Tables[0].Rows[i]["Suiteindex"].Equals(dtSuiteIndex.Rows[z]["SuiteArea"]))
						{
							dtSuiteIndex.Rows[z]["Index"] = (i + 1);
						}
					}
					suiteCount += Convert.ToDouble(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4 % 1 > 0
									 ? Convert.ToInt32(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4 + 1
									 : Convert.ToInt32(Convert.ToDouble(dsSuite.Tables[0].Rows[i]["IndexCount"]) / 4);
				}
				if (suiteCount <= 4)
				{
					Hide();
					DelegateBiz.OpenSuiteDishY(dtSuiteIndex, 0, dsSuite.Tables[0].Rows.Count);
				}
				else
				{
					DelegateBiz.OpenSuiteDishX(dtSuiteIndex, dsSuite.Tables[0].Rows.Count, 0);
				}
				int orderDetailId = OrdersBean.TempDishId;
				OrdersBean.TempDishId = 0;
				if (orderDetailId != 0)
				{
					OrdersBean.OrderDetailId = orderDetailId;
					OrdersBean.DishClassType = 0;
				}
			}
			FillDish();
		}

		private void BtnDiyClick(object sender, EventArgs e)
		{
			DelegateBiz.CloseSuiteDishY();
			DelegateBiz.CloseSideDish();
			// Hidden while the pizza builder runs and shown again once the call returns; the last
			// argument selects half-and-half.
			Visible = false;
			DelegateBiz.PizzaFormShow(this, 0, 0, false, false);
			Visible = true;
		}

		private void BtnPrevClick(object sender, EventArgs e)
		{
			if (_pageIndex <= 0) return;
			_pageIndex--;
			FillPizza();
		}

		private void BtnNextClick(object sender, EventArgs e)
		{
			// Does nothing when the next page would start at or past _pageCount.
			if (((_pageIndex + 1) * PageSize) >= _pageCount) return;
			_pageIndex++;
			FillPizza();
		}

		private void BtnHalfClick(object sender, EventArgs e)
		{
			DelegateBiz.CloseSuiteDishY();
			DelegateBiz.CloseSideDish();
			Visible = false;
			DelegateBiz.PizzaFormShow(this, 0, 0, false, true);
			Visible = true;
		}

		#endregion

		private void BtnCloseClick(object sender, EventArgs e)
		{
			DelegateBiz.CloseSuiteDishY();
			DelegateBiz.CloseSideDish();
			btnClose.Visible = false;
			Width = 623;
		}

		#region Searching

		private void TbDishNameLeave(object sender, EventArgs e)
		{
			// Keeps keyboard and scanner input going to the search box.
			tbDishName.Focus();
		}

		/// <summary>
		/// Runs from the timer whenever the text changes. In barcode mode, with config flag 92 set
		/// and over 10 characters, it looks up the first 6 characters; one match inserts it at once
		/// with a price taken from the 5 characters before the last, so "2123450012507" gives code
		/// "212345" and price 01250 / 100 = 12.50.
		/// </summary>
		private void SearchDish()
		{
			string temp = _inputText;
			if (_inputText.Length > 0)
			{
				_dishPageIndex = 0;
				if (_inputText.Length > 10 && LocalBean.Gc(92, "IntFlag").Equals((short)1) && _searchType == 0)
				{
					// Input over 34 characters keeps its first third and over 20 its first half,
					// cutting back repeated scans.
					if (_inputText.Length > 34)
					{
						_inputText = _inputText.Substring(0, _inputText.Length / 3);
					}
					if (_inputText.Length > 20)
					{
						_inputText = _inputText.Substring(0, _inputText.Length / 2);
					}
					_inputText = _inputText.Replace("\r\n", "");
					_dtDish = DishBiz.GetDishList(_inputText.Substring(0, 6), _searchType);
					if (_dtDish.Rows.Count == 1)
					{
						decimal ean13Price = Convert.ToDecimal(_inputText.Substring(_inputText.Length - 6, 5)) / 100;
						int order = DishBiz.InsertDish(Convert.ToInt32(_dtDish.Rows[0]["ID"]), ean13Price, true);
						if (order != 0)
						{
							OrdersBean.OrderDetailId = order;
							DelegateBiz.SendDish();
						}
						_dtDish.Clear();
						tbDishName.Text = "";
						tbDishName.Focus();
						return;
					}
					_dtDish = DishBiz.GetDishList(_inputText, _searchType);

				}
				else
				{
					_dtDish = DishBiz.GetDishList(_inputText.Replace("\r\n", ""), _searchType);
				}
				FillDish();
				if (_dtDish.Rows.Count == 1)
				{
					// With flag 92 equal to 1, a single result is added at once by clicking slot
					// 0.
					if (Convert.ToInt32(LocalBean.Gc(92, "IntFlag")).Equals(1))
					{

						tbDishName.Text = "";
						BtDishClick(cbDish1, null);
						tbDishName.Focus();
					}
				}
			}
			// Uses the text from before truncation; a newline or over 20 characters means a
			// finished entry, so the box clears for the next one.
			if (temp.Contains("\r\n") || temp.Length > 20)
			{
				_inputText = "";
				tbDishName.Text = "";
			}
		}

		#endregion

		private void Timer1Tick(object sender, EventArgs e)
		{
			// When the countdown reaches zero the form narrows and Close hides; it then stays at
			// zero until reset.
			if (_shopTime > 0)
			{
				_shopTime--;
				if (_shopTime == 0)
				{
					Width = 623;
					btnClose.Visible = false;
				}
				label1.Text = _shopTime.ToString();
			}
			string tempText = tbDishName.Text;
			if (_inputText != tempText)
			{
				_inputText = tempText;
				SearchDish();
			}
		}

		private void PizzaFormShown(object sender, EventArgs e)
		{
			tbDishName.Focus();
		}

		private void BtnSearchTypeClick(object sender, EventArgs e)
		{
			// Clearing the text after switching lets the timer start a fresh search in the new
			// mode.
			if (_searchType == 0)
			{
				_searchType = 1;
				btnSearchType.BackColor = Color.Green;
				btnSearchType.Text = "Barcode";
				groupBox4.Text = "Name";
				tbDishName.Text = "";
			}
			else
			{
				_searchType = 0;
				btnSearchType.BackColor = Color.Red;
				btnSearchType.Text = "Name";
				groupBox4.Text = "Barcode";
				tbDishName.Text = "";
			}
		}

		/// <summary>
		/// Open side dish window
		/// </summary>
		private void OpenSideDish()
		{
			DataTable dt = DishBiz.GetSubDishList();
			// No side dishes means no window; this form drops TopMost so the side-dish window can
			// sit above it.
			if (dt.Rows.Count == 0) return;
			TopMost = false;
			_sdd.Init(dt);
			_sdd.Show();
			_sdd.TopMost = true;
		}

		/// <summary>
		/// Returns 1 when it hid a visible side-dish window and 0 otherwise, and gives this form
		/// TopMost back.
		/// </summary>
		private int CloseSideDish()
		{
			if (_sdd == null) return 0;
			if (!_sdd.Visible) return 0;
			TopMost = true;
			_sdd.Hide();
			return 1;
		}
	}
}
