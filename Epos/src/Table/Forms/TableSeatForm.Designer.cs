namespace Table.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Epos.DAL.Bean;
    using Epos.DAL.Biz;
    using Epos.DAL.Common;

    using EposControl;

    /// <summary>
    /// TableSeatForm
    /// </summary>
    public partial class TableSeatForm : Form
    {
        #region Fields

        private int _areaId = TableBean.AreaId;
        private readonly bool _isChangeTable;
        private readonly List<int> _scHeight = new List<int>();
        private readonly List<int> _seatNoList = new List<int>();
        private readonly List<int> _currentSeatList = new List<int>();
        private List<int> _useSeatList = new List<int>();
        private int _maxIndex;

        #endregion

        #region Constructors

        /// <summary>
        /// TableSeatForm
        /// </summary>
        public TableSeatForm()
        {
            this.InitializeComponent();
            this._isChangeTable = false;
        }

        /// <summary>
        /// TableSeatForm
        /// </summary>
        public TableSeatForm(bool isChangeTable)
        {
            this.InitializeComponent();
            this._isChangeTable = isChangeTable;
        }

        #endregion

        #region Events

        private void TableSeatFormLoad(object sender, System.EventArgs e)
        {
            this.InitForm();
        }

        #endregion

        #region Methods

        /// <summary>
        /// InitForm
        /// </summary>
        private void InitForm()
        {
            this._useSeatList = TableBiz.GetUseSeatList(LocalBean.BusinessId);
            this.BindArea();
            if (this._isChangeTable)
            {
                this.BindCurrentSeat();
                this.gbCurrentSeat.Visible = true;
                this.gbTable.Visible = false;
            }
            else
            {
                this.BindCurrentTable();
                this.gbCurrentSeat.Visible = false;
                this.gbTable.Visible = true;
            }

            this.BindTable();
        }

        /// <summary>
        /// BindCurrentTable
        /// </summary>
        private void BindCurrentTable()
        {
            using (DataTable dt = TableBiz.GetCurrentTable(TableBean.TableId))
            {
                if (dt.Rows.Count > 0)
                {
                    this.lblCurrentArea.Text = dt.Rows[0]["AreaName"].ToString();
                    this.lblCurrentTable.Text = dt.Rows[0]["TableName"].ToString();
                    int capacity = TableBean.Capacity > TableBean.TempCapacity ? Convert.ToInt32(dt.Rows[0]["Capacity"]) : TableBean.TempCapacity;
                    this.BindSeat(capacity, TableBean.TableId);
                }
            }
        }

        private void BindCurrentSeat()
        {
            this._currentSeatList.Clear();
            this.flpCurrentSeat.Controls.ControlClear(true);
            using (DataTable dt = TableBiz.GetOrderSeat(OrdersBean.OrderId, 2))
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        this._currentSeatList.Add(Convert.ToInt32(dt.Rows[i]["SeatNo"]));
                        this.flpCurrentSeat.Controls.Add(
                            new Button
                                {
                                    Name = dt.Rows[i]["SeatNo"].ToString(),
                                    Text = TableBiz.GetTableNameByID(Convert.ToInt32(dt.Rows[i]["SeatNo"]) / 100)
                                           + "(Seat" + (Convert.ToInt32(dt.Rows[i]["SeatNo"]) % 100) + ")",
                                    Size = new Size(100, 50),
                                    Font = new Font("宋体", 10),
                                    BackColor = Color.Red
                                });
                    }
                }
            }
        }

        /// <summary>
        /// BindSeat
        /// </summary>
        /// <param name="capacity">容量</param>
        private void BindSeat(int capacity, int tableId)
        {
            this.flpSeat.Controls.ControlClear(true);
            for (int i = 1; i <= capacity; i++)
            {
                Button button =
                    new Button
                        {
                            Name = (tableId * 100 + i).ToString(),
                            Text = "Seat" + i,
                            Size = new Size(100, 50),
                            Font = new Font("宋体", 10),
                            BackColor = Color.Silver
                        };
                if (this._useSeatList.Contains(Convert.ToInt32(button.Name)))
                {
                    button.Text += "(In use)";
                    button.Enabled = false;
                    button.BackColor = Color.Fuchsia;
                }
                else
                {
                    button.Click += this.BtnSeatClick;
                }

                this.flpSeat.Controls.Add(button);
            }
        }

        /// <summary>
        /// BindArea
        /// </summary>
        private void BindArea()
        {
            this.tlpArea.Controls.ControlClear(true);
            for (int i = 0; i < TableBean.DtArea.Rows.Count; i++)
            {
                this.tlpArea.Controls.Add(
                                    Common.BuildButton(TableBean.DtArea.Rows[i]["ID"].ToString(),
                                        TableBean.DtArea.Rows[i]["AreaName"].ToString(),
                                        95,
                                        42,
                                        TableBean.DtArea.Rows[i]["ID"].Equals(this._areaId) ? Color.Red : Color.DarkSlateBlue,
                                        Color.Gold,
                                        new Padding(3),
                                        this.BtnAreaClick));
            }
        }

        private void BtnAreaClick(object sender, EventArgs e)
        {
            Button current = (Button)sender;
            int areaId = int.Parse(current.Name);
            if (areaId.Equals(this._areaId))
            {
                return;
            }

            if (this.tlpArea.Controls.Find(this._areaId.ToString(), true).Length > 0)
            {
                this.tlpArea.Controls.Find(this._areaId.ToString(), true)[0].BackColor = Color.DarkSlateBlue;
            }

            this._areaId = areaId;
            this.BindTable();
            current.BackColor = Color.Red;
        }

        private void BtnSeatClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int tableId = Convert.ToInt32(button.Name);
            if (button.BackColor == Color.Silver)
            {
                this._seatNoList.Add(tableId);
                button.BackColor = Color.Red;
            }
            else
            {
                this._seatNoList.Remove(tableId);
                button.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// BindTable
        /// </summary>
        private void BindTable()
        {
            this._scHeight.Clear();
            this._seatNoList.RemoveAll(s => this.flpSeat.Controls.Find(s.ToString(), false).Length == 0);
            this._maxIndex = 0;
            this.flpTable.Controls.ControlClear(true);
            using (DataTable dt = TableBiz.GetTableByAreaId(this._areaId, this._isChangeTable ? 0 : TableBean.TableId))
            {
                if (dt.Rows.Count > 0)
                {
                    int scHeightAll = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        TableModel tm = new TableModel
                                            {
                                                TableId = Convert.ToInt32(dt.Rows[i]["ID"]),
                                                TableName = dt.Rows[i]["TableName"].ToString(),
                                                TableCapacity = Convert.ToInt32(dt.Rows[i]["Capacity"]),
                                                TableUseSeatList = this._useSeatList,
                                                TableCurrentSeatList = this._currentSeatList,
                                                IsAddSeat = TableBean.IsAddSeat
                                            };
                        if (tm.TableId.Equals(TableBean.TableId) && tm.TableCapacity < TableBean.TempCapacity)
                        {
                            tm.TableCapacity = TableBean.TempCapacity;
                        }

                        SeatControl seat = new SeatControl(tm);
                        seat.TextChanged += this.ScTextChanged;
                        seat.Click += this.ScClick;
                        this.flpTable.Controls.Add(seat);
                        scHeightAll = scHeightAll + seat.Height;
                        this._scHeight.Add(seat.Height);
                    }

                    if (scHeightAll > 542)
                    {
                        this.btnPrev.Visible = this.btnNext.Visible = true;
                        while (scHeightAll > 542)
                        {
                            scHeightAll = scHeightAll - this._scHeight[this._maxIndex];
                            this._maxIndex++;
                        }
                    }
                    else
                    {
                        this.btnPrev.Visible = this.btnNext.Visible = false;
                    }
                }
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                Common.PageChange(this.flpTable.Handle, 0);
            }
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                Common.PageChange(this.flpTable.Handle, 1);
            }
        }

        private void ScTextChanged(object sender, EventArgs e)
        {
            SeatControl seat = (SeatControl)sender;
            if (seat.SeatNo > 0)
            {
                this._seatNoList.Add(seat.SeatNo);
            }
            else
            {
                this._seatNoList.Remove(seat.SeatNo * -1);
            }
        }

        private void ScClick(object sender, EventArgs e)
        {
            SeatControl seat = (SeatControl)sender;
            foreach (int tmpSeatNo in seat.SeatNoList)
            {
                if (seat.IsRemoveSeatNo)
                {
                    this._seatNoList.Remove(tmpSeatNo);
                    this._seatNoList.Add(tmpSeatNo);
                }
                else
                {
                    this._seatNoList.Remove(tmpSeatNo);
                }
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (this._isChangeTable)
            {
                if (TableBean.IsAddSeat)
                {
                    if (this._seatNoList.Count > 0)
                    {
                        TableBiz.AddSeatByOrderID(OrdersBean.OrderId, this._seatNoList);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Please select a seat!");
                    }
                }
                else
                {
                    if (this._currentSeatList.Count == this._seatNoList.Count)
                    {
                        TableBiz.ChangeTableByOrderID(OrdersBean.OrderId, this._seatNoList, this._currentSeatList);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Please select the same seat number!");
                    }
                }
            }
            else
            {
                if (this._seatNoList.Count > 0)
                {
                    OrdersBean.OrderType = 5;
                    this.CheckShift();
                    if (this.DialogResult == DialogResult.OK)
                    {
                        return;
                    }
                    OrdersBean.NewOrderId = OrderBiz.NewOrder(OrdersBean.OrderType, 0, 0, 0, 0, 0, 0m);
                    if (OrdersBean.NewOrderId != 0)
                    {
                        TableBiz.UpdateOrderPeopleNum(OrdersBean.NewOrderId, this._seatNoList.Count);
                        TableBiz.InsertTableOrderStatu(OrdersBean.NewOrderId, 3, StaffBean.StaffId, this._seatNoList.Count);
                        for (int i = 0; i < this._seatNoList.Count; i++)
                        {
                            int tableId = this._seatNoList[i] / 100;
                            TableBiz.InsertTableOrder(OrdersBean.NewOrderId, tableId, this._seatNoList[i]);
                        }

                        OrdersBean.OrderId = OrdersBean.NewOrderId;
                        DelegateBiz.OrderMainFormShow();
                    }

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Please select a seat!");
                }
            }
        }

        private void CheckShift()
        {
            if (ShiftBiz.CheckShiftFinish())
            {
                return;
            }

            TempInputBean.CloseType = 0;
            ShiftBiz.UpdateStatic(LocalBean.ShiftId);
            LocalBean.ShiftId = 0;
            LocalBean.BusinessId = 0;
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
