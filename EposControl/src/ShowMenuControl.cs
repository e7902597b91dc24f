/*
 * Shows order lines in a four-column grid whose hidden last column holds the OrderMenuItem behind
 * each row. AddMenuItems fills the grid, either flat or grouped by MenuType under clickable header
 * rows of Type 11 to 14, and records a target ID and MenuType that AddItem uses to auto-select a
 * matching row as it is added. A click goes through SelectIndex, which turns header clicks into
 * group toggles via ChangeShow, steps past rows that cannot be selected, and raises
 * OnSelectIndexChanged. Because scroll bars are off, dragging with the left button scrolls one
 * visible row per step. The four show flags outlive ClearItem and refills, and only InitShow
 * resets them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EposControl
{
	public partial class ShowMenuControl : UserControl
	{
		/// <summary>
		/// Raised with the chosen item, or with a fresh item of ID -1 when a header or a
		/// non-selectable row resolves to no selection.
		/// </summary>
		public event EventHandler<MenuControlEventArgs> OnSelectIndexChanged;
		/// <summary>
		/// Set on left-button down and cleared on up; while set, mouse moves scroll the grid. _y is
		/// the Y of the press or of the last scroll step.
		/// </summary>
		private bool _isClick = false;
		private int _y;
		/// <summary>
		/// Pending auto-select target checked by AddItem; an ID of 0 turns auto-selection off.
		/// </summary>
		private int _selectId = 0;
		private int _selectMenuType = 0;
		private bool _bigSize;

		/// <summary>
		/// Setter only. Setting false stores the flag but leaves the current widths unchanged.
		/// </summary>
		public bool BigSize
        {
			set
            {
				_bigSize = value;

				if (!_bigSize)
                {
					return;
                }

				// The columns add up to 80 + 640 + 80 = 800, which matches the new control width.
				Width = 800;
				colQty.Width = colCost.Width = 80;
				colName.Width = 640;
            }
        }

		public void SetShowHistory(bool isShowHistory)
		{
			_isShowHistory = isShowHistory;
		}

		public ShowMenuControl()
		{
			InitializeComponent();

			MenuGrid.MouseDown += DragGridViewMouseDown;
			MenuGrid.MouseUp += DragGridViewMouseUp;
			MenuGrid.MouseMove += DragGridViewMouseMove;
		}

		/// <summary>
		/// 滑鼠事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DragGridViewMouseMove(object sender, MouseEventArgs e)
		{
			if (_isClick)
			{
				// A positive deltaY means the pointer moved up. Example: a press at Y=100 and a
				// move to Y=125 gives -25, so the grid scrolls back to the previous visible row.
				// Resetting _y means each further 20 px of drag gives one more step, and hidden
				// group rows are skipped.
				int deltaY = _y - e.Y;
				int offset = MenuGrid.FirstDisplayedScrollingRowIndex;
				if (deltaY < -20 && MenuGrid.FirstDisplayedScrollingRowIndex > 0)
				{
					for (int i = offset - 1; i >= 0; i--)
					{
						if (MenuGrid.Rows[i].Visible)
						{
							MenuGrid.FirstDisplayedScrollingRowIndex = i;
							break;
						}
					}

					_y = e.Y;
				}

				if (deltaY > 20 && MenuGrid.FirstDisplayedScrollingRowIndex < MenuGrid.Rows.Count - 1)
				{
					for (int i = offset + 1; i < MenuGrid.Rows.Count; i++)
					{
						if (MenuGrid.Rows[i].Visible)
						{
							MenuGrid.FirstDisplayedScrollingRowIndex = i;
							break;
						}
					}

					_y = e.Y;
				}
			}
		}

		private void DragGridViewMouseUp(object sender, MouseEventArgs e)
		{
			_isClick = false;
		}

		private void DragGridViewMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				_isClick = true;
				_y = e.Y;
			}
		}

		/// <summary>
		/// Only true changes the header; false does not bring back "Cost".
		/// </summary>
		public void SetIsStatus(bool isStatus)
		{
			if (isStatus)
			{
				colCost.HeaderText = "Status";
			}
		}

		/// <summary>
		/// Indices outside the row range are ignored, including the -1 a column-header click passes
		/// in.
		/// </summary>
		public void SelectIndex(int rowIndex)
		{
			if (MenuGrid.Rows.Count > rowIndex && rowIndex >= 0)
			{
				var item = MenuGrid.Rows[rowIndex].Cells[3].Value as OrderMenuItem;
				if (item == null)
				{
					return;
				}

				// Types above 10 are group headers, so clicking one toggles its group and reports
				// no selection.
				if (item.Type > 10)
				{
					ChangeShow(item.Type);
					OnSelectIndexChanged?.Invoke(this, new MenuControlEventArgs(new OrderMenuItem() { ID = -1 }));
					return;
				}

				// Rows with ID -1 or Type 5 cannot be selected. The call recurses upward until it
				// reaches a selectable row, stopping with an ID -1 event at row 0 or just below a
				// header. Example: clicking a text row at index 4 under a normal item at index 3
				// selects row 3.
				if (item.ID == -1 || item.Type == 5)
				{
					if (rowIndex > 0 && !((MenuGrid.Rows[rowIndex - 1].Cells[3].Value as OrderMenuItem)?.Type > 10))
					{
						rowIndex--;
						SelectIndex(rowIndex);
						return;
					}
					else
					{
						OnSelectIndexChanged?.Invoke(this, new MenuControlEventArgs(new OrderMenuItem() { ID = -1 }));
						return;
					}
				}

				if (MenuGrid.Rows.Count > rowIndex)
				{
					// A hidden row can still be marked selected, but the current cell moves only
					// to a visible row.
					MenuGrid.Rows[rowIndex].Selected = true;
					if (MenuGrid.Rows[rowIndex].Visible)
					{
						MenuGrid.CurrentCell = MenuGrid.Rows[rowIndex].Cells[0];
					}
				}

				if (OnSelectIndexChanged != null)
				{
					OnSelectIndexChanged(this, new MenuControlEventArgs(item));
				}
			}
		}

		/// <summary>
		/// Name needs at least three entries, used as quantity, name and cost. A space is added
		/// after the cost, which sits in a right-aligned column.
		/// </summary>
		public void AddItem(OrderMenuItem item, bool isShow = true)
		{
			MenuGrid.Rows.Add(item.Name[0]
				,item.Name[1]
				,$"{item.Name[2]} "
				,item);

			if (item.ShowColor.HasValue)
			{
				MenuGrid.Rows[MenuGrid.Rows.Count - 1].DefaultCellStyle.BackColor = item.ShowColor.Value;
			}

			if (!isShow)
			{
				MenuGrid.Rows[MenuGrid.Rows.Count - 1].Visible = false;
			}

			// Matches are checked as rows are added, so the event fires while the grid is still
			// filling. With duplicate matches, each one fires and the last one ends up selected.
			if (_selectId != 0 && item.ID == _selectId && item.MenuType == _selectMenuType)
			{
				MenuGrid.Rows[MenuGrid.Rows.Count - 1].Selected = true;
				SelectIndex(MenuGrid.Rows.Count - 1);
			}

			if (item.Type == 11 || item.Type == 12 || item.Type == 13 || item.Type == 14)
			{
				MenuGrid.Rows[MenuGrid.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
		}

		public void AddItem(string[] item, int index)
		{
			var dishItem = new OrderMenuItem();
			dishItem.Name = item;
			dishItem.ID = index;
			AddItem(dishItem);
		}

		/// <summary>
		/// A selectId of 0 or -1 asks for a default, which is the last item of Type 1. In split
		/// mode, items whose MenuType is not 1 to 4 are dropped.
		/// </summary>
		public void AddMenuItems(List<OrderMenuItem> dishItems, bool isSplit, int selectId = 0, int selectMenuType = 0, bool orginalOrder = false)
		{
			var setDefaultSelect = (selectId == 0 || selectId == -1);
			_selectId = selectId;
			_selectMenuType = selectMenuType;

			if (isSplit)
			{
				var oldDishItems = new List<OrderMenuItem>();
				var newDishItems = new List<OrderMenuItem>();
				var editDishItems = new List<OrderMenuItem>();
				var deleteDishItems = new List<OrderMenuItem>();

				foreach (var item in dishItems)
				{
					switch (item.MenuType)
					{
						case 1:
							oldDishItems.Add(item);
							break;
						case 2:
							newDishItems.Add(item);
							break;
						case 3:
							editDishItems.Add(item);
							break;
						case 4:
							deleteDishItems.Add(item);
							break;
					}
				}

				if (setDefaultSelect)
				{
					// In split mode the default comes from the added group when it has items,
					// otherwise from the original group.
					if (newDishItems.Count == 0)
					{
						_selectMenuType = 1;
						for (var i = oldDishItems.Count - 1; i >= 0; i--)
						{
							if (oldDishItems[i].Type == 1)
							{
								_selectId = oldDishItems[i].ID;
								break;
							}
						}
					}
					else
					{
						_selectMenuType = 2;
						for (var i = newDishItems.Count - 1; i >= 0; i--)
						{
							if (newDishItems[i].Type == 1)
							{
								_selectId = newDishItems[i].ID;
								break;
							}
						}
					}
				}

				AddMenuItems(oldDishItems, newDishItems, editDishItems, deleteDishItems, orginalOrder);
			}
			else
			{
				if (setDefaultSelect)
				{
					for (var i = dishItems.Count - 1; i >= 0; i--)
					{
						if (dishItems[i].Type == 1)
						{
							_selectId = dishItems[i].ID;
							// The item's Type, which is 1 here, is stored as the target MenuType
							// that AddItem compares.
							_selectMenuType = dishItems[i].Type;
							break;
						}
					}
				}

				foreach (var item in dishItems)
				{
					AddItem(item);
				}
			}
		}

		/// <summary>
		/// Emits the groups in the order original, added, edited, removed, and only for groups that
		/// have items. Each header's label names what a click will do, so HIDE means the group is
		/// currently shown.
		/// </summary>
		private void AddMenuItems(List<OrderMenuItem> oldDishItems, List<OrderMenuItem> newDishItems, List<OrderMenuItem> editDishItems, List<OrderMenuItem> deleteDishItems, bool orginalOrder = false)
		{
			if (oldDishItems.Count > 0)
			{
				if (_isShowHistory)
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===ORIGINAL(HIDE)===", "===" },
						Type = 11
					};
					AddItem(item);
				}
				else
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===ORIGINAL(SHOW)===", "===" },
						Type = 11
					};
					AddItem(item);
				}

				foreach (var item in oldDishItems)
				{
					AddItem(item, _isShowHistory);
				}
			}

			if (newDishItems.Count > 0)
			{
				// orginalOrder drops only the added header, so the new items run on after the
				// original ones, still hidden while _isShowNew is false.
				if (!orginalOrder)
				{
					if (_isShowNew)
					{
						var item = new OrderMenuItem()
						{
							ID = -1,
							Name = new[] { "===", "===ADDED(HIDE)===", "===" },
							Type = 12
						};
						AddItem(item);
					}
					else
					{
						var item = new OrderMenuItem()
						{
							ID = -1,
							Name = new[] { "===", "===ADDED(SHOW)===", "===" },
							Type = 12
						};
						AddItem(item);
					}
				}

				foreach (var item in newDishItems)
				{
					AddItem(item, _isShowNew);
				}
			}

			if (editDishItems.Count > 0)
			{
				if (_isShowEdit)
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===EDITED(HIDE)===", "===" },
						Type = 13
					};
					AddItem(item);
				}
				else
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===EDITED(SHOW)===", "===" },
						Type = 13
					};
					AddItem(item);
				}

				foreach (var item in editDishItems)
				{
					AddItem(item, _isShowEdit);
				}
			}

			if (deleteDishItems.Count > 0)
			{
				if (_isShowDelete)
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===REMOVED(HIDE)===", "===" },
						Type = 14
					};
					AddItem(item);
				}
				else
				{
					var item = new OrderMenuItem()
					{
						ID = -1,
						Name = new[] { "===", "===REMOVED(SHOW)===", "===" },
						Type = 14
					};
					AddItem(item);
				}

				foreach (var item in deleteDishItems)
				{
					AddItem(item, _isShowDelete);
				}
			}
		}

		/// <summary>
		/// Because the ID is -1, clicking this row makes SelectIndex move to the row above.
		/// </summary>
		public void AddStringItem(string[] item)
		{
			var orderItem = new OrderMenuItem();
			orderItem.ID = -1;
			orderItem.Name = item;
			orderItem.Type = 4;

			AddItem(orderItem);
		}

		/// <summary>
		/// Only the rows are cleared; the show flags and the pending select target remain.
		/// </summary>
		public void ClearItem()
		{
			MenuGrid.Rows.Clear();
		}

		private bool _isShowHistory = true;
		private bool _isShowNew = true;
		private bool _isShowEdit = true;
		private bool _isShowDelete = true;

		/// <summary>
		/// Each header Type minus 10 gives the MenuType it toggles, so 11 controls 1 and 14
		/// controls 4. Every row must hold an OrderMenuItem in the last cell, because the cast is
		/// direct.
		/// </summary>
		private void ChangeShow(int type)
		{
			switch (type)
			{
				case 11:
					_isShowHistory = !_isShowHistory;
					foreach (DataGridViewRow row in MenuGrid.Rows)
					{
						var item = (OrderMenuItem)row.Cells[3].Value;
						if (item.MenuType == 1)
						{
							row.Visible = _isShowHistory;
						}

						if (item.Type == 11)
						{
							row.Cells[1].Value = _isShowHistory ? "===ORIGINAL(HIDE)===" : "===ORIGINAL(SHOW)===";
						}
					}
					break;
				case 12:
					_isShowNew = !_isShowNew;
					foreach (DataGridViewRow row in MenuGrid.Rows)
					{
						var item = (OrderMenuItem)row.Cells[3].Value;
						if (item.MenuType == 2)
						{
							row.Visible = _isShowNew;
						}

						if (item.Type == 12)
						{
							row.Cells[1].Value = _isShowNew ? "===ADDED(HIDE)===" : "===ADDED(SHOW)===";
						}
					}
					break;
				case 13:
					_isShowEdit = !_isShowEdit;
					foreach (DataGridViewRow row in MenuGrid.Rows)
					{
						var item = (OrderMenuItem)row.Cells[3].Value;
						if (item.MenuType == 3)
						{
							row.Visible = _isShowEdit;
						}

						if (item.Type == 13)
						{
							row.Cells[1].Value = _isShowEdit ? "===EDITED(HIDE)===" : "===EDITED(SHOW)===";
						}
					}
					break;
				case 14:
					_isShowDelete = !_isShowDelete;
					foreach (DataGridViewRow row in MenuGrid.Rows)
					{
						var item = (OrderMenuItem)row.Cells[3].Value;
						if (item.MenuType == 4)
						{
							row.Visible = _isShowDelete;
						}

						if (item.Type == 14)
						{
							row.Cells[1].Value = _isShowDelete ? "===REMOVED(HIDE)===" : "===REMOVED(SHOW)===";
						}
					}
					break;
			}
		}

		/// <summary>
		/// 切換項目
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			SelectIndex(e.RowIndex);
		}

		/// <summary>
		/// 初始化商品項目是否顯示,此方法用於切換介面時初始化項目顯示狀態
		/// </summary>
		public void InitShow()
		{
			_isShowHistory = true;
			_isShowNew = true;
			_isShowEdit = true;
			_isShowDelete = true;
		}
	}
}
