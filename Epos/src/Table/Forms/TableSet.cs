/*
 * Area and table editor for a floor plan shown in pbTable. The user picks an area with generated
 * buttons, selects tables by hit-testing clicks, drags or arrow-keys them, and draws a rectangle
 * to place a new table. All state is shared through the static TableBean (current area, selected
 * table id, candidate rectangle, shape) and the per-form flags _isSelectTable and _isOverLapping.
 * Every move or add is first checked by CheckOverLapping against the edit bounds and the area's
 * other tables; only then does TableBiz persist it and TableBiz.LoadConfig run, before the map and
 * fields are rebuilt. The mode in _tabCmd decides what mouse-up, the OK button and the text boxes
 * do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;

namespace Table.Forms
{
    public partial class TableSet : Form
    {
      

        /// <summary>
        /// 菜单单击操作标志(当前状态)0：无操作，1：添加菜单，2：修改菜单，3：删除菜单
        /// </summary>
        private int TabCmd { get; set; }

     
        /// <summary>
        /// 是否改变区域
        /// </summary>
        private bool _isChangeArea;

        /// <summary>
        /// 是否点击到桌子
        /// </summary>
        private bool _isSelectTable;

        /// <summary>
        /// 是否有重叠
        /// </summary>
        private bool _isOverLapping;

        /// <summary>
        /// 鼠标移动开始时X轴坐标
        /// </summary>
        private Int32 _mouseStartX;

        /// <summary>
        /// 鼠标移动开始时Y轴坐标
        /// </summary>
        private Int32 _mouseStartY;

        /// <summary>
        /// 鼠标结束时X轴坐标
        /// </summary>
        private Int32 _mouseEndX;

        /// <summary>
        /// 鼠标结束时Y轴坐标
        /// </summary>
        private Int32 _mouseEndY;

      
        #region 表单构造函数及相关方法

        /// <summary>
        /// 当前操作标志，同时刷新确定按钮状态
        /// </summary>
        public int _tabCmd
        {
         
            // Exposes the mode stored in TabCmd; writes go through the setter so the OK button
            // always follows the mode.
            get { return TabCmd; }
            set
            {
                // 0 means no pending command, 1 add, 2 edit, 3 delete.
                TabCmd = value;//菜单单击操作标志(当前状态)0：无操作，1：添加菜单，2：修改菜单，3：删除菜单
                // OK is enabled for any nonzero mode, so setting 0 after a successful save greys
                // it out again.
                btnOK.Enabled = (TabCmd != 0);
                // Green marks a pending command and silver means idle; this only recolours the
                // button and does not show or hide it.
                btnOK.BackColor = btnOK.Enabled ? Color.Green : Color.Silver;
            }

        }

        /// <summary>
        /// 最大桌位数目
        /// </summary>
        private Int32 maxCapacity = 99;


        /// <summary>
        /// 表单构造
        /// </summary>
        public TableSet()
        {
            // Controls must exist before InitForm fills pnArea and draws into pbTable.
            InitializeComponent();
            // OK and the shape toggle stay hidden until the add or delete buttons reveal them.
            InitForm();
            btnShape.Visible = false;
            btnOK.Visible = false;
        }

       

        /// <summary>
        /// 表单初始化
        /// </summary>
        private void InitForm()
        {
            // One button per row of TableBean.DtArea, named by the row's ID so BtAreaClick can
            // parse it back and Controls.Find can locate it.
            for (Int32 i = 0; i < TableBean.DtArea.Rows.Count; i++)
            {
                // The button for the area equal to TableBean.AreaId is built with the red
                // selection colour, the rest with DarkSlateBlue.
                pnArea.Controls.Add(BuildBt(TableBean.DtArea.Rows[i]["ID"].ToString(), TableBean.DtArea.Rows[i]["AreaName"].ToString(), 1, TableBean.DtArea.Rows[i]["ID"].Equals(TableBean.AreaId)));
            }

            // Opening the form starts with no table selected, so BindTableInfo below clears the
            // fields.
            TableBean.TableId = 0;

            // Draws the map first, then fills the fields from the selection, then locks the text
            // boxes until add or edit unlocks them.
            BuildTableMap();
            BindTableInfo();
            NotInputEnabled();
        }

        /// <summary>
        /// 生成按钮
        /// </summary>
        /// <param name="btName">按钮name</param>
        /// <param name="btText">按钮文本</param>
        /// <param name="btType">按钮类型(1：区域|2：桌子)</param>
        /// <param name="isSelect"> </param>
        /// <returns>按钮</returns>
        private Button BuildBt(String btName, String btText, Int32 btType, bool isSelect)
        {
            // Only area buttons (type 1) get a click handler; other types are built with a null
            // handler.
            EventHandler hand = null;
            if (btType == 1)
            {
                hand = BtAreaClick;
            }
            // The colours used here are the same ones BtAreaClick swaps later: red for the current
            // area, DarkSlateBlue otherwise.
            return Common.BuildButton(btName, btText, 95, 42, isSelect ? Color.Red : Color.DarkSlateBlue, Color.Gold, new Padding(3), hand);

        }

        /// <summary>
        /// 选择区域按钮单击事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtAreaClick(object sender, EventArgs e)
        {
            // The sender's Name holds the area ID written by BuildBt, so Int32.Parse relies on
            // that naming.
            Button bt = (Button)sender;
            Int32 areaId = Int32.Parse(bt.Name);
            // Clicking the current area again does nothing, which keeps the selection and map
            // unchanged.
            if (areaId == TableBean.AreaId)
            {
                return;

            }

            // The previous area's button is looked up by its ID name, searching child controls
            // too; if it is not found it is simply not recoloured.
            if (pnArea.Controls.Find(TableBean.AreaId.ToString(), true).Length > 0)
            {
                pnArea.Controls.Find(TableBean.AreaId.ToString(), true)[0].BackColor =
                Color.DarkSlateBlue;
            }

            // The new area id must be stored before BuildTableMap so DrawTable and later overlap
            // checks use it.
            TableBean.AreaId = areaId;

            // Clearing the overlap flag is required; otherwise BuildTableMap would return without
            // redrawing.
            _isOverLapping = false;
            // With _isChangeArea set, BuildTableMap resets TableId to 0 after drawing, so the old
            // selection does not carry into the new area; the flag is cleared right after so
            // ordinary redraws keep the selection.
            _isChangeArea = true;
            BuildTableMap();
            _isChangeArea = false;
            bt.BackColor = Color.Red;

        }

        /// <summary>
        /// 生成桌位图
        /// </summary>
        private void BuildTableMap()
        {
            // After a rejected move or placement the previous image stays on screen rather than
            // drawing the rejected state.
            if (_isOverLapping)
            {
                return;
            }

            // The selected table id is narrowed to Int16 for DrawTable; a null list is passed as
            // the second argument.
            pbTable.Image = DrawTable.DrawTableImg((Int16)TableBean.TableId, (IList<Int16>)null);

            // Runs after drawing, so the map is drawn with the old id once, and the id is only
            // cleared for later calls.
            if (_isChangeArea)
            {
                TableBean.TableId = 0;
            }
        }
        #endregion

        #region 桌子相关

        /// <summary>
        /// 显示桌位信息
        /// </summary>
        private void BindTableInfo()
        {
            // Id 0 means nothing is selected, so the fields are cleared instead of looking up a
            // row.
            if (TableBean.TableId.Equals(0))
            {
                ClearTableInfo();
                return;
            }

            // Finds the selected table by a DataTable filter on ID and takes the first match; the
            // id must exist in TableBean.DtTable or indexing [0] throws.
            DataRow dr = TableBean.DtTable.Select(String.Format("ID = '{0}'", TableBean.TableId))[0];
            // The position and size labels are hidden in the designer, but they still carry the
            // values that FunctionTabAdd and the drag code read.
            txtTabName.Text = dr["TableName"].ToString();
            txtTabCapacity.Text = dr["Capacity"].ToString();
            labTabX.Text = dr["StartX"].ToString();
            labTabY.Text = dr["StartY"].ToString();
            labTabWidth.Text = dr["Width"].ToString();
            labTabHeight.Text = dr["Height"].ToString();
            // Any successful bind marks a table as selected, which CheckOverLapping uses to skip
            // the table's own row.
            _isSelectTable = true;

            // Fields show the table read-only; TabEdit or BtnTabAddClick unlock them.
            NotInputEnabled();
        }

        /// <summary>
        /// 将桌位信息置空
        /// </summary>
        private void ClearTableInfo()
        {
            // Clearing also drops the shared TableBean selection, not only the on-screen fields.
            TableBean.TableId = 0;
            txtTabName.Text = String.Empty;
            txtTabCapacity.Text = String.Empty;
            labTabX.Text = String.Empty;
            labTabY.Text = String.Empty;
            labTabWidth.Text = String.Empty;
            labTabHeight.Text = String.Empty;
            // With this false, FunctionTabAdd may proceed and BtnTabDeleteClick refuses to act.
            _isSelectTable = false;
        }

        /// <summary>
        /// 输入框可用
        /// </summary>
        private void InputEnabled()
        {
            // Only name and capacity can be typed; position and size come from mouse actions.
            txtTabName.Enabled = true;
            txtTabCapacity.Enabled = true;

        }

        /// <summary>
        /// 输入框不可用
        /// </summary>
        private void NotInputEnabled()
        {
            // Called after every bind so stray keystrokes cannot trigger the TextChanged saves.
            txtTabName.Enabled = false;
            txtTabCapacity.Enabled = false;
        }
        #endregion

        #region 窗体基本操作

        /// <summary>
        /// 窗体关闭按钮单击
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and reports OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 桌位功能
        /// <summary>
        /// 选择桌位
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PbTableMouseDown(object sender, MouseEventArgs e)
        {
            // Each press starts a new gesture, so a rejection from the last move must not block
            // the redraw below.
            _isOverLapping = false;
            // DrawTable.GetTableId hit-tests the click point; a value above 0 means a table lies
            // under the cursor.
            _isSelectTable = DrawTable.GetTableId(e.X, e.Y) > 0;
            if (_isSelectTable)
            {
                // The hit test is repeated to read the id; the press point is kept as the drag
                // origin for PbTableMouseUp and KeyDown.
                TableBean.TableId = DrawTable.GetTableId(e.X, e.Y);
                _isOverLapping = false;
                _mouseStartX = e.X;
                _mouseStartY = e.Y;
                // Pressing on a table leaves add mode, so the following mouse-up is handled as a
                // drag in mode 0.
                _tabCmd = 0;
            }
            else
            {
                // In add mode a press on empty space becomes the first corner of the new table's
                // rectangle.
                if (_tabCmd == 1)
                {
                    TableBean.StartX = e.X;
                    TableBean.StartY = e.Y;
                    TableBean.TableId = 0;
                }
            }
            // Refreshes fields and map so the newly pressed table shows as selected.
            BindTableInfo();
            BuildTableMap();
        }

        /// <summary>
        /// 桌位操作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PbTableMouseUp(object sender, MouseEventArgs e)
        {
            // Mode 1 either places a new table from the press-to-release rectangle or, when a
            // table is held, moves it.
            if (_tabCmd == 1)//添加状态
            {
                #region 添加状态
                if (_isSelectTable)//选中Table
                {
                    // The drag delta is release point minus press point, applied to the table's
                    // stored origin.
                    _mouseEndX = e.X;
                    _mouseEndY = e.Y;
                    Int32 changeX = _mouseEndX - _mouseStartX;
                    Int32 changeY = _mouseEndY - _mouseStartY;
                    DataRow dr = TableBean.DtTable.Select(String.Format("ID = '{0}'", TableBean.TableId))[0];
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]) + changeX;
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]) + changeY;
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);

                    // TableBean coordinates are only needed by CheckOverLapping, so they are
                    // zeroed right after, before any early return.
                    CheckOverLapping();
                    TableBean.EndY = TableBean.EndX = TableBean.StartY = TableBean.StartX = 0;
                    if (_isOverLapping)
                    {
                        return;
                    }

                    // Only the delta and id are sent to TableBiz, which applies the move;
                    // LoadConfig then runs before redrawing.
                    TableBiz.DragTable(changeX, changeY, TableBean.TableId);
                    TableBiz.LoadConfig();
                    BuildTableMap();
                    BindTableInfo();
                    _tabCmd = 0;
                    return;
                }
                else
                {
                    //添加桌子
                    TableBean.EndX = e.X;
                    // Start corner came from mouse-down; the end corner may be above or left of
                    // it, which CheckOverLapping and BindAddTableInfo normalise.
                    TableBean.EndY = e.Y;
                    // On overlap the map is not redrawn, but BindAddTableInfo still fills the
                    // labels; FunctionTabAdd later refuses to save while _isOverLapping is set.
                    CheckOverLapping();
                    BuildTableMap();
                    BindAddTableInfo();
                    // The rectangle is consumed by the labels, so TableBean is reset for the next
                    // gesture.
                    TableBean.EndY = TableBean.EndX = TableBean.StartY = TableBean.StartX = 0;
                }
            #endregion
            }
            else if (_tabCmd == 0)//0：查询状态
            {
                #region 查询状态
                // In mode 0 every release after pressing a table is treated as a drag; a click
                // without movement gives a delta of 0,0 and re-checks the table at its own
                // position.
                if (_isSelectTable)
                {
                    _mouseEndX = e.X;
                    _mouseEndY = e.Y;
                    // Example: table stored at (100,100) size 80x80, pressed at (120,130),
                    // released at (170,110): delta (50,-20), candidate (150,80) to (230,160).
                    Int32 changeX = _mouseEndX - _mouseStartX;
                    Int32 changeY = _mouseEndY - _mouseStartY;
                    DataRow dr = TableBean.DtTable.Select(String.Format("ID = '{0}'", TableBean.TableId))[0];
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]) + changeX;
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]) + changeY;
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);

                    // Coordinates are cleared before the early return so a rejected drag leaves no
                    // stale rectangle in TableBean.
                    CheckOverLapping();
                    TableBean.EndY = TableBean.EndX = TableBean.StartY = TableBean.StartX = 0;
                    if (_isOverLapping)
                    {
                        return;
                    }

                    TableBiz.DragTable(changeX, changeY, TableBean.TableId);
                    TableBiz.LoadConfig();
                    BuildTableMap();
                    BindTableInfo();
                    // After a successful drag the table is put into edit mode: delete is offered
                    // and TabEdit sets mode 2 and unlocks the text boxes, while OK and the shape
                    // toggle stay hidden.
                    btnTabDelete.Visible = true;
                    TabEdit();
                    btnTabDelete.Enabled = true;
                    btnOK.Visible = false;
                    btnShape.Visible = false;
                }
                else
                {
                    // Releasing on empty space in mode 0 leaves nothing to delete.
                    btnTabDelete.Enabled = false;

                }
                #endregion
            }
            // Focus goes to pbTable so the arrow keys reach PbTableKeyDown.
            pbTable.Focus();
        }

        /// <summary>
        /// 键盘方向键移动桌子
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PbTableKeyDown(object sender, KeyEventArgs e)
        {
            // The delta stays 0 and isChange false unless one of the arrow keys matched, so other
            // keys do nothing.
            Int32 changeX = 0;
            Int32 changeY = 0;
            Boolean isChange = false;
            if (_isSelectTable)
            {
                // Each arrow key builds a candidate rectangle from the stored position shifted by
                // 5 pixels in one direction, keeping the stored width and height.
                DataRow dr = TableBean.DtTable.Select(String.Format("ID = '{0}'", TableBean.TableId))[0];
                // Key codes 37 to 40 are the Windows virtual keys Left, Up, Right and Down; only
                // one can match a single event.
                if (e.KeyValue.Equals(37))
                {
                    // Example: a table at (200,150) size 80x80 with Left pressed gives candidate
                    // (195,150) to (275,230) and a delta of (-5,0).
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]) - 5;
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]);
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);
                    changeX = -5;
                    changeY = 0;
                    isChange = true;
                }

                if (e.KeyValue.Equals(38))
                {
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]);
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]) - 5;
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);
                    changeX = 0;
                    changeY = -5;
                    isChange = true;
                }

                if (e.KeyValue.Equals(39))
                {
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]) + 5;
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]);
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);
                    changeX = 5;
                    changeY = 0;
                    isChange = true;
                }

                if (e.KeyValue.Equals(40))
                {
                    TableBean.StartX = Convert.ToInt32(dr["StartX"]);
                    TableBean.StartY = Convert.ToInt32(dr["StartY"]) + 5;
                    TableBean.EndX = TableBean.StartX + Convert.ToInt32(dr["Width"]);
                    TableBean.EndY = TableBean.StartY + Convert.ToInt32(dr["Height"]);
                    changeX = 0;
                    changeY = 5;
                    isChange = true;
                }

                if (isChange)
                {
                    // Same check, reset and save sequence as a mouse drag; a blocked step shows a
                    // message and leaves the table in place.
                    CheckOverLapping();
                    TableBean.EndY = TableBean.EndX = TableBean.StartY = TableBean.StartX = 0;
                    if (_isOverLapping)
                    {
                        return;
                    }
                    TableBiz.DragTable(changeX, changeY, TableBean.TableId);
                    TableBiz.LoadConfig();
                    BuildTableMap();
                    BindTableInfo();
                }
            }
        }

        /// <summary>
        /// 判断拖动后的桌子是否有重叠
        /// </summary>
        private void CheckOverLapping()
        {
            // The flag is reset first, so a pass with no conflict reports false.
            _isOverLapping = false;
            //桌位临时开始X轴，结束X轴，开始Y轴，结束Y轴
            Int32 startX = TableBean.StartX < TableBean.EndX ? TableBean.StartX : TableBean.EndX;
            // Corners are ordered so a rectangle drawn in any direction gives start less than or
            // equal to end.
            Int32 endX = TableBean.StartX < TableBean.EndX ? TableBean.EndX : TableBean.StartX;
            Int32 startY = TableBean.StartY < TableBean.EndY ? TableBean.StartY : TableBean.EndY;
            Int32 endY = TableBean.StartY < TableBean.EndY ? TableBean.EndY : TableBean.StartY;

            //区域桌位数值
            Int32 areaStartX;
            Int32 areaStartY;
            Int32 areaHeight;
            Int32 areaWidth;
            Int32 areaEndX;
            Int32 areaEndY;

            // The candidate is padded to at least 80 by 80 before testing, matching the minimum
            // size BindAddTableInfo assigns.
            if (endY - startY < 80)
            {
                endY = startY + 80;
            }

            if (endX - startX < 80)
            {
                endX = startX + 80;
            }

            // 890 by 578 is the size pbTable is given in the designer; a candidate past that, or
            // with a negative StartX or StartY, is rejected.
            if (endX > 890 || endY > 578 || (TableBean.StartX < 0 || TableBean.StartY < 0))
            {
                MessageBox.Show("Beyond the editing zone!");
                _isOverLapping = true;
                return;
            }

            // Only tables in the current area are compared; rows are matched by an AreaID filter.
            DataRow[] dr = TableBean.DtTable.Select(String.Format("AreaID = '{0}'", TableBean.AreaId));
            for (Int32 i = 0; i < dr.Length; i++)
            {
                areaStartX = Convert.ToInt32(dr[i]["StartX"]);
                areaStartY = Convert.ToInt32(dr[i]["StartY"]);
                areaHeight = Convert.ToInt32(dr[i]["Height"]);
                areaWidth = Convert.ToInt32(dr[i]["Width"]);
                areaEndX = areaStartX + areaWidth;
                areaEndY = areaStartY + areaHeight;

                // When an existing table is being moved, its own row is skipped so it does not
                // collide with its old position.
                if (_isSelectTable)//如果是修改状态
                {
                    if (Convert.ToInt32(dr[i]["ID"]).Equals(TableBean.TableId))
                    {
                        continue;
                    }
                }

                // First test: the candidate spans the other table's left edge and their vertical
                // ranges overlap.
                if (startX < areaStartX && endX > areaStartX && startY < areaEndY && endY > areaStartY)
                {
                    MessageBox.Show("Desk sets overlap the region!");
                    _isOverLapping = true;
                    return;
                }
                // Second test: the candidate spans the other table's top edge and their horizontal
                // ranges overlap.
                if (startY < areaStartY && endY > areaStartY && startX < areaEndX && endX > areaStartX)
                {
                    MessageBox.Show("Desk sets overlap the region!");
                    _isOverLapping = true;
                    return;
                }
                // Third test: the candidate's top-left corner lies strictly inside the other
                // table. Example: other at (100,100) to (180,180) and candidate (150,150) to
                // (230,230) fail the first two tests but match this one. Because the comparisons
                // are strict, tables that only share an edge are allowed.
                if (areaStartX < startX && startX < areaEndX && areaStartY < startY && startY < areaEndY)
                {
                    MessageBox.Show("Desk sets overlap the region!");
                    _isOverLapping = true;
                    return;
                }


            }

        }

        #endregion

        #region 桌子添加修改删除
        /// <summary>
        ///桌子添加
        /// </summary>
        private void BindAddTableInfo()
        {
            // X and Y take the smaller of the two corners. Example: press at (300,200), release at
            // (250,260) gives X 250 and Y 200.
            labTabX.Text = TableBean.EndX > TableBean.StartX ? TableBean.StartX.ToString() : TableBean.EndX.ToString();
            labTabY.Text = TableBean.EndY > TableBean.StartY ? TableBean.StartY.ToString() : TableBean.EndY.ToString();
            // Width and height are the absolute spans with a minimum of 80; in the example, spans
            // 50 and 60 both become "80".
            labTabWidth.Text = Math.Abs(TableBean.EndX - TableBean.StartX) > 80 ? Math.Abs(TableBean.EndX - TableBean.StartX).ToString() : "80";
            labTabHeight.Text = Math.Abs(TableBean.EndY - TableBean.StartY) > 80 ? Math.Abs(TableBean.EndY - TableBean.StartY).ToString() : "80";
            // Shape 1 raises the minimum to 100, so the example becomes 100 by 100.
            if (TableBean.TableShape == 1)
            {
                labTabWidth.Text = Math.Abs(TableBean.EndX - TableBean.StartX) > 100 ? Math.Abs(TableBean.EndX - TableBean.StartX).ToString() : "100";
                labTabHeight.Text = Math.Abs(TableBean.EndY - TableBean.StartY) > 100 ? Math.Abs(TableBean.EndY - TableBean.StartY).ToString() : "100";
            }
            
        }

        /// <summary>
        /// 添加桌位按钮单击事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnTabAddClick(object sender, EventArgs e)
        {
            // Drops any selection so the new table is not treated as a move and FunctionTabAdd's
            // selection check passes.
            ClearTableInfo();
            BuildTableMap();
            BindTableInfo();
            // Entering mode 1 enables and greens OK; the shape toggle and OK appear and delete is
            // hidden while adding.
            _tabCmd = 1;
            btnTabDelete.Visible = false;
            btnOK.Visible = true;
            btnShape.Visible = true;
            InputEnabled();

        }

        /// <summary>
        /// 添加桌位
        /// </summary>
        /// <returns>Bool</returns>
        private Boolean FunctionTabAdd()
        {
            // Validation order is confirm dialog, then silent refusal when a table is selected or
            // the last placement overlapped, then field checks with messages.
            Int32 iCapacity;
            if (MessageBox.Show(@"Are you sure you want to add tables?", @"Confirmation box", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return false;
            }

            if (_isSelectTable || _isOverLapping)
            {
                return false;
            }

            // All six fields must be non-empty, so a rectangle must have been drawn to fill the
            // hidden position and size labels.
            if (txtTabName.Text.Trim().Equals(String.Empty) || txtTabCapacity.Text.Trim().Equals(String.Empty) ||
                 labTabX.Text.Trim().Equals(String.Empty) || labTabY.Text.Trim().Equals(String.Empty) ||
                 labTabHeight.Text.Trim().Equals(String.Empty) || labTabWidth.Text.Trim().Equals(String.Empty))
            {

                MessageBox.Show(@"Sorry, please enter complete information of the table sets!");
                return false;

            }
            // Capacity must parse as Int32; 99 itself passes the check below and 100 is refused.
            if (!Int32.TryParse(txtTabCapacity.Text.Trim(), out iCapacity))
            {
                MessageBox.Show(@"Sorry, please enter the correct desk sets capacity information!");
                return false;
            }

            if (iCapacity > maxCapacity)
            {
                MessageBox.Show(@"Sorry, Table a capacity shall be less than " + maxCapacity + @"!");
                return false;
            }


            // Arguments go as name, capacity, X, Y, height, width, area, a constant 1, then the
            // shape chosen with btnShape.
            if (TableBiz.AddTable(txtTabName.Text.Trim(), iCapacity,
                                  Convert.ToInt32(labTabX.Text),
                                  Convert.ToInt32(labTabY.Text), Convert.ToInt32(labTabHeight.Text),
                                  Convert.ToInt32(labTabWidth.Text), TableBean.AreaId, 1, TableBean.TableShape))
            {
                MessageBox.Show(@"Add tables successfully!");
                // On success the mode returns to 0, TableBiz.LoadConfig runs, and selection and
                // map are reset so the new table is drawn unselected.
                _tabCmd = 0;
                TableBiz.LoadConfig();
                ClearTableInfo();
                BuildTableMap();
                BindTableInfo();
                return true;
            }
            // A false result from AddTable shows no message here.
            return false;
        }

        /// <summary>
        /// 删除桌位按钮单击事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnTabDeleteClick(object sender, EventArgs e)
        {
            // Deleting needs a selected table; this only arms mode 3, and the row is removed when
            // OK runs FunctionTabDelete.
            if (!_isSelectTable)
            {
                MessageBox.Show(@"Sorry, please select the table you want to delete!");
                return;
            }

            NotInputEnabled();
            _tabCmd = 3;
            btnOK.Visible = true;
        }

        /// <summary>
        /// 删除桌位
        /// </summary>
        /// <returns>Bool</returns>
        private Boolean FunctionTabDelete()
        {
            // Declining the confirmation leaves mode 3 in place, but btnOK_Click hides OK
            // afterwards anyway.
            if (MessageBox.Show(@"Are you sure you want to delete this table?", @"Confirmation box", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return false;
            }
            // Deletes by the shared TableBean.TableId, which still holds the table selected before
            // delete was pressed.
            if (TableBiz.DeleteTable(TableBean.TableId))
            {
                MessageBox.Show(@"Delete table successfully!");
                _tabCmd = 0;
                TableBiz.LoadConfig();
                ClearTableInfo();
                BuildTableMap();
                BindTableInfo();
                return true;
            }
            return false;
        }

        /// <summary>
        ///  进入修改桌位状态
        /// </summary>
        private void TabEdit()
        {
            // Edit mode needs a selection; after a successful drag in mode 0 this is always the
            // case.
            if (!_isSelectTable)
            {
                MessageBox.Show(@"Sorry, please select the table you want to Edit!");
                return;
            }
            // Mode 2 enables OK and unlocks the name and capacity boxes, whose TextChanged
            // handlers save as the user types.
            _tabCmd = 2;
            InputEnabled();
        }

        /// <summary>
        /// 修改桌位
        /// </summary>
        /// <returns>Bool</returns>
        private Boolean FunctionTabEdit()
        {
            Int32 iCapacity;
            if (MessageBox.Show(@"Are you sure you want to edit this table?", @"Confirmation box", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return false;
            }
            // Only name and capacity are checked because position and size are not changed here.
            if (txtTabName.Text.Trim().Equals(String.Empty) || txtTabCapacity.Text.Trim().Equals(String.Empty))
            {

                MessageBox.Show(@"Sorry, please enter complete information of the table sets!");
                return false;

            }
            if (!Int32.TryParse(txtTabCapacity.Text.Trim(), out iCapacity))
            {
                MessageBox.Show(@"Please enter the number in the capacity of a text box!");
                return false;
            }
            if (iCapacity > maxCapacity)
            {
                MessageBox.Show(@"Sorry, Table a capacity shall be less than " + maxCapacity + @"!");
                return false;
            }
            // Saves name and capacity for the selected table, then resets the mode and reloads
            // before redrawing.
            if (TableBiz.EditTable(txtTabName.Text.Trim(), iCapacity, TableBean.TableId))
            {
                MessageBox.Show(@"Edit table successfully!");
                _tabCmd = 0;
                TableBiz.LoadConfig();
                BuildTableMap();
                BindTableInfo();
                return true;
            }
            return false;
        }


        #endregion

        /// <summary>
        /// 确定按钮单击
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The action taken depends on the mode set by the add, delete or edit flows.
            switch (_tabCmd)
            {
                case 0:
                    // With no pending command OK only refreshes the fields.
                    BindTableInfo();
                    break;
                case 1:
                    // The add controls are hidden only when the add succeeded, so a failed attempt
                    // can be corrected and retried.
                    if (FunctionTabAdd())
                    {
                        btnOK.Visible = false;
                        btnShape.Visible = false;
                        btnTabDelete.Visible = true;
                        NotInputEnabled();
                    }
                    break;
                // In mode 2, changes are saved by EditTable from the text boxes, so OK has nothing
                // to do here.
                case 2://修改
                    break;
                case 3:
                    // OK is hidden whether or not the deletion went ahead.
                    FunctionTabDelete();
                    btnOK.Visible = false;
                    break;
            }
        }

        private void btnShape_Click(object sender, EventArgs e)
        {
            // The button's back colour serves as the toggle state; the designer starts it silver
            // labelled "Circel".
            Button btnName = (Button)sender;
            if (btnName.BackColor == Color.Silver)
            {
                // First click: red, labelled "Rectangle", shape 2.
                btnName.BackColor = Color.Red;
                btnName.Text = "Rectangle";
                TableBean.TableShape = 2;
            }
            else
            {
                // Back to silver and shape 1, which BindAddTableInfo gives the larger 100-pixel
                // minimum.
                btnName.BackColor = Color.Silver;
                btnName.Text = "Circel";
                TableBean.TableShape = 1;
            }
            
        }

        private void txtTabName_TextChanged(object sender, EventArgs e)
        {
            // While adding, the boxes only gather input for FunctionTabAdd, so no save happens
            // here.
            if (_tabCmd == 1)
            {
                return;
            }

            // Only changes typed by the user trigger a save; BindTableInfo and ClearTableInfo set
            // the text while the box lacks focus.
            if (txtTabName.Focused)
            {
                // Each keystroke that leaves the name or capacity blank shows a message instead of
                // saving.
                if (txtTabName.Text.Trim().Equals(String.Empty) || txtTabCapacity.Text.Trim().Equals(String.Empty))
                {

                    MessageBox.Show(@"Sorry, please enter complete information of the table sets!");
                    return;
                }

                EditTable();
            }
        }

        private void txtTabCapacity_TextChanged(object sender, EventArgs e)
        {
            if (_tabCmd == 1)
            {
                return;
            }

            // Every typed change saves at once; a blank or non-numeric capacity is refused inside
            // EditTable.
            if (txtTabCapacity.Focused)
            {
                EditTable();
            }
        }

        /// <summary>
        /// 按名称和人数框保存所选餐桌（人数须是不大于上限的数字）
        /// </summary>
        private void EditTable()
        {
            Int32 capacity;
            // Typing into capacity can leave partial text such as an empty box, which fails
            // TryParse and shows a message without saving.
            if (!Int32.TryParse(txtTabCapacity.Text.Trim(), out capacity))
            {
                MessageBox.Show(@"Please enter the number in the capacity of a text box!");
                return;
            }

            // Same limit as adding: values above maxCapacity (99) are refused.
            if (capacity > maxCapacity)
            {
                MessageBox.Show(@"Sorry, Table a capacity shall be less than " + maxCapacity + @"!");
                return;
            }
            // On success the mode returns to 0, which disables OK, and TableBiz.LoadConfig runs;
            // the map and fields are not redrawn here.
            if (TableBiz.EditTable(txtTabName.Text.Trim(), capacity, TableBean.TableId))
            {
                _tabCmd = 0;
                TableBiz.LoadConfig();
            }
        }

       
        
    }
}
