namespace Table.Forms
{
    partial class TableOrdersManageForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancelOrder = new System.Windows.Forms.Button();
            this.btnPrintOrder = new System.Windows.Forms.Button();
            this.btnCash = new System.Windows.Forms.Button();
            this.btnEditDish = new System.Windows.Forms.Button();
            this.btnChangeTable = new System.Windows.Forms.Button();
            this.OrderGrid = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IndayNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_CreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TotalCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCanceled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnDishtype = new System.Windows.Forms.TableLayoutPanel();
            this.btnNewOrder = new System.Windows.Forms.Button();
            this.gbCurrentTable = new System.Windows.Forms.GroupBox();
            this.labAreaName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labCapacity = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labTabName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddSeat = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnSplitOrder = new System.Windows.Forms.Button();
            this.btnSetDiscount = new System.Windows.Forms.Button();
            this.btnSetServiceCharge = new System.Windows.Forms.Button();
            this.lvPrice = new System.Windows.Forms.ListView();
            this.ColHead = new System.Windows.Forms.ColumnHeader();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColCount = new System.Windows.Forms.ColumnHeader();
            this.lvMenu = new EposControl.ShowMenuControl();
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbCurrentTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(914, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.Location = new System.Drawing.Point(914, 510);
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.Size = new System.Drawing.Size(92, 50);
            this.btnCancelOrder.TabIndex = 7;
            this.btnCancelOrder.Text = "Cancel Order";
            this.btnCancelOrder.UseVisualStyleBackColor = true;
            this.btnCancelOrder.Click += new System.EventHandler(this.BtnCancelOrderClick);
            // 
            // btnPrintOrder
            // 
            this.btnPrintOrder.Location = new System.Drawing.Point(914, 286);
            this.btnPrintOrder.Name = "btnPrintOrder";
            this.btnPrintOrder.Size = new System.Drawing.Size(92, 50);
            this.btnPrintOrder.TabIndex = 6;
            this.btnPrintOrder.Text = "Print Order";
            this.btnPrintOrder.UseVisualStyleBackColor = true;
            this.btnPrintOrder.Click += new System.EventHandler(this.BtnPrintOrderClick);
            // 
            // btnCash
            // 
            this.btnCash.Location = new System.Drawing.Point(914, 62);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(92, 50);
            this.btnCash.TabIndex = 6;
            this.btnCash.Text = "Pay";
            this.btnCash.UseVisualStyleBackColor = true;
            this.btnCash.Click += new System.EventHandler(this.BtnCashClick);
            // 
            // btnEditDish
            // 
            this.btnEditDish.Location = new System.Drawing.Point(914, 118);
            this.btnEditDish.Name = "btnEditDish";
            this.btnEditDish.Size = new System.Drawing.Size(92, 50);
            this.btnEditDish.TabIndex = 6;
            this.btnEditDish.Text = "Edit Dish";
            this.btnEditDish.UseVisualStyleBackColor = true;
            this.btnEditDish.Click += new System.EventHandler(this.BtnEditDishClick);
            // 
            // btnChangeTable
            // 
            this.btnChangeTable.Location = new System.Drawing.Point(914, 174);
            this.btnChangeTable.Name = "btnChangeTable";
            this.btnChangeTable.Size = new System.Drawing.Size(92, 50);
            this.btnChangeTable.TabIndex = 6;
            this.btnChangeTable.Text = "Change Table";
            this.btnChangeTable.UseVisualStyleBackColor = true;
            this.btnChangeTable.Click += new System.EventHandler(this.BtnChangeTableClick);
            // 
            // OrderGrid
            // 
            this.OrderGrid.AllowUserToAddRows = false;
            this.OrderGrid.AllowUserToDeleteRows = false;
            this.OrderGrid.AllowUserToResizeColumns = false;
            this.OrderGrid.AllowUserToResizeRows = false;
            this.OrderGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.OrderGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.OrderGrid.ColumnHeadersHeight = 19;
            this.OrderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.OrderGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.OrderTypeID,
            this.Col_Pos,
            this.col_IndayNum,
            this.TableNum,
            this.Col_CreatedDate,
            this.Col_TotalCost,
            this.IsCanceled});
            this.OrderGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.OrderGrid.Location = new System.Drawing.Point(396, 260);
            this.OrderGrid.MultiSelect = false;
            this.OrderGrid.Name = "OrderGrid";
            this.OrderGrid.ReadOnly = true;
            this.OrderGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.OrderGrid.RowHeadersVisible = false;
            this.OrderGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12F);
            this.OrderGrid.RowTemplate.Height = 35;
            this.OrderGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.OrderGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.OrderGrid.ShowCellErrors = false;
            this.OrderGrid.ShowCellToolTips = false;
            this.OrderGrid.ShowEditingIcon = false;
            this.OrderGrid.ShowRowErrors = false;
            this.OrderGrid.Size = new System.Drawing.Size(502, 477);
            this.OrderGrid.TabIndex = 30;
            this.OrderGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrderGridCellEnter);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.Visible = false;
            // 
            // OrderTypeID
            // 
            this.OrderTypeID.DataPropertyName = "OrderTypeID";
            this.OrderTypeID.HeaderText = "OrderTypeID";
            this.OrderTypeID.Name = "OrderTypeID";
            this.OrderTypeID.ReadOnly = true;
            this.OrderTypeID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OrderTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OrderTypeID.Visible = false;
            // 
            // Col_Pos
            // 
            this.Col_Pos.DataPropertyName = "Name";
            this.Col_Pos.HeaderText = "StaffName";
            this.Col_Pos.MinimumWidth = 100;
            this.Col_Pos.Name = "Col_Pos";
            this.Col_Pos.ReadOnly = true;
            this.Col_Pos.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_IndayNum
            // 
            this.col_IndayNum.DataPropertyName = "InDayNumber";
            this.col_IndayNum.HeaderText = "OrderNum";
            this.col_IndayNum.MinimumWidth = 95;
            this.col_IndayNum.Name = "col_IndayNum";
            this.col_IndayNum.ReadOnly = true;
            this.col_IndayNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_IndayNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_IndayNum.Width = 95;
            // 
            // TableNum
            // 
            this.TableNum.DataPropertyName = "TableNumber";
            this.TableNum.HeaderText = "TableNum";
            this.TableNum.Name = "TableNum";
            this.TableNum.ReadOnly = true;
            this.TableNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TableNum.Width = 80;
            // 
            // Col_CreatedDate
            // 
            this.Col_CreatedDate.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.Col_CreatedDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_CreatedDate.HeaderText = "CreatedTime";
            this.Col_CreatedDate.MinimumWidth = 130;
            this.Col_CreatedDate.Name = "Col_CreatedDate";
            this.Col_CreatedDate.ReadOnly = true;
            this.Col_CreatedDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_CreatedDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_CreatedDate.Width = 150;
            // 
            // Col_TotalCost
            // 
            this.Col_TotalCost.DataPropertyName = "Cost";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "F2";
            this.Col_TotalCost.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_TotalCost.HeaderText = "Cost";
            this.Col_TotalCost.MinimumWidth = 80;
            this.Col_TotalCost.Name = "Col_TotalCost";
            this.Col_TotalCost.ReadOnly = true;
            this.Col_TotalCost.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TotalCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_TotalCost.Width = 80;
            // 
            // IsCanceled
            // 
            this.IsCanceled.DataPropertyName = "IsCanceled";
            this.IsCanceled.HeaderText = "IsCanceled";
            this.IsCanceled.Name = "IsCanceled";
            this.IsCanceled.ReadOnly = true;
            this.IsCanceled.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnDishtype);
            this.groupBox1.Location = new System.Drawing.Point(396, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(502, 178);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Status";
            // 
            // pnDishtype
            // 
            this.pnDishtype.ColumnCount = 6;
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.71159F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.71159F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.98113F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.17251F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.71159F));
            this.pnDishtype.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.71159F));
            this.pnDishtype.Location = new System.Drawing.Point(3, 17);
            this.pnDishtype.Margin = new System.Windows.Forms.Padding(0);
            this.pnDishtype.Name = "pnDishtype";
            this.pnDishtype.RowCount = 3;
            this.pnDishtype.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnDishtype.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnDishtype.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnDishtype.Size = new System.Drawing.Size(496, 158);
            this.pnDishtype.TabIndex = 3;
            // 
            // btnNewOrder
            // 
            this.btnNewOrder.Location = new System.Drawing.Point(914, 566);
            this.btnNewOrder.Name = "btnNewOrder";
            this.btnNewOrder.Size = new System.Drawing.Size(92, 50);
            this.btnNewOrder.TabIndex = 7;
            this.btnNewOrder.Text = "New Order";
            this.btnNewOrder.UseVisualStyleBackColor = true;
            this.btnNewOrder.Click += new System.EventHandler(this.BtnNewOrderClick);
            // 
            // gbCurrentTable
            // 
            this.gbCurrentTable.Controls.Add(this.labAreaName);
            this.gbCurrentTable.Controls.Add(this.label4);
            this.gbCurrentTable.Controls.Add(this.labCapacity);
            this.gbCurrentTable.Controls.Add(this.label3);
            this.gbCurrentTable.Controls.Add(this.labTabName);
            this.gbCurrentTable.Controls.Add(this.label1);
            this.gbCurrentTable.Location = new System.Drawing.Point(396, 6);
            this.gbCurrentTable.Name = "gbCurrentTable";
            this.gbCurrentTable.Size = new System.Drawing.Size(502, 64);
            this.gbCurrentTable.TabIndex = 32;
            this.gbCurrentTable.TabStop = false;
            this.gbCurrentTable.Text = "Current Table";
            // 
            // labAreaName
            // 
            this.labAreaName.AutoSize = true;
            this.labAreaName.Location = new System.Drawing.Point(111, 30);
            this.labAreaName.Name = "labAreaName";
            this.labAreaName.Size = new System.Drawing.Size(41, 12);
            this.labAreaName.TabIndex = 5;
            this.labAreaName.Text = "label2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "AreaName:";
            // 
            // labCapacity
            // 
            this.labCapacity.AutoSize = true;
            this.labCapacity.Location = new System.Drawing.Point(409, 30);
            this.labCapacity.Name = "labCapacity";
            this.labCapacity.Size = new System.Drawing.Size(41, 12);
            this.labCapacity.TabIndex = 3;
            this.labCapacity.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(332, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Capacity:";
            // 
            // labTabName
            // 
            this.labTabName.AutoSize = true;
            this.labTabName.Location = new System.Drawing.Point(267, 30);
            this.labTabName.Name = "labTabName";
            this.labTabName.Size = new System.Drawing.Size(41, 12);
            this.labTabName.TabIndex = 1;
            this.labTabName.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(187, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "TableName:";
            // 
            // btnAddSeat
            // 
            this.btnAddSeat.Location = new System.Drawing.Point(914, 230);
            this.btnAddSeat.Name = "btnAddSeat";
            this.btnAddSeat.Size = new System.Drawing.Size(92, 50);
            this.btnAddSeat.TabIndex = 33;
            this.btnAddSeat.Text = "Add Seat";
            this.btnAddSeat.UseVisualStyleBackColor = true;
            this.btnAddSeat.Click += new System.EventHandler(this.BtnAddSeatClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(914, 678);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 50);
            this.btnNext.TabIndex = 35;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(914, 622);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(92, 50);
            this.btnPrev.TabIndex = 34;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnSplitOrder
            // 
            this.btnSplitOrder.Location = new System.Drawing.Point(914, 342);
            this.btnSplitOrder.Name = "btnSplitOrder";
            this.btnSplitOrder.Size = new System.Drawing.Size(92, 50);
            this.btnSplitOrder.TabIndex = 36;
            this.btnSplitOrder.Text = "Split Order";
            this.btnSplitOrder.UseVisualStyleBackColor = true;
            this.btnSplitOrder.Click += new System.EventHandler(this.btnSplitOrder_Click);
            // 
            // btnSetDiscount
            // 
            this.btnSetDiscount.Location = new System.Drawing.Point(914, 454);
            this.btnSetDiscount.Name = "btnSetDiscount";
            this.btnSetDiscount.Size = new System.Drawing.Size(92, 50);
            this.btnSetDiscount.TabIndex = 38;
            this.btnSetDiscount.Text = "Set Discount";
            this.btnSetDiscount.UseVisualStyleBackColor = true;
            this.btnSetDiscount.Click += new System.EventHandler(this.btnSetDiscount_Click);
            // 
            // btnSetServiceCharge
            // 
            this.btnSetServiceCharge.Location = new System.Drawing.Point(914, 398);
            this.btnSetServiceCharge.Name = "btnSetServiceCharge";
            this.btnSetServiceCharge.Size = new System.Drawing.Size(92, 50);
            this.btnSetServiceCharge.TabIndex = 37;
            this.btnSetServiceCharge.Text = "Set Service Charge";
            this.btnSetServiceCharge.UseVisualStyleBackColor = true;
            this.btnSetServiceCharge.Click += new System.EventHandler(this.btnSetServiceCharge_Click);
            // 
            // lvPrice
            // 
            this.lvPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(193)))));
            this.lvPrice.BackgroundImageTiled = true;
            this.lvPrice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColHead,
            this.ColName,
            this.ColCount});
            this.lvPrice.Font = new System.Drawing.Font("Arial", 15F);
            this.lvPrice.FullRowSelect = true;
            this.lvPrice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvPrice.Location = new System.Drawing.Point(5, 617);
            this.lvPrice.MultiSelect = false;
            this.lvPrice.Name = "lvPrice";
            this.lvPrice.Size = new System.Drawing.Size(385, 120);
            this.lvPrice.TabIndex = 36;
            this.lvPrice.UseCompatibleStateImageBehavior = false;
            this.lvPrice.View = System.Windows.Forms.View.Details;
            // 
            // ColHead
            // 
            this.ColHead.Text = "";
            // 
            // ColName
            // 
            this.ColName.Text = "";
            this.ColName.Width = 230;
            // 
            // ColCount
            // 
            this.ColCount.Text = "";
            this.ColCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColCount.Width = 75;
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(5, 6);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 605);
            this.lvMenu.TabIndex = 39;
            // 
            // TableOrdersManageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.lvMenu);
            this.Controls.Add(this.lvPrice);
            this.Controls.Add(this.btnSetDiscount);
            this.Controls.Add(this.btnSetServiceCharge);
            this.Controls.Add(this.btnSplitOrder);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnAddSeat);
            this.Controls.Add(this.gbCurrentTable);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OrderGrid);
            this.Controls.Add(this.btnNewOrder);
            this.Controls.Add(this.btnCancelOrder);
            this.Controls.Add(this.btnChangeTable);
            this.Controls.Add(this.btnEditDish);
            this.Controls.Add(this.btnCash);
            this.Controls.Add(this.btnPrintOrder);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TableOrdersManageForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TableOrdersManageFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.gbCurrentTable.ResumeLayout(false);
            this.gbCurrentTable.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancelOrder;
        private System.Windows.Forms.Button btnPrintOrder;
        private System.Windows.Forms.Button btnCash;
        private System.Windows.Forms.Button btnEditDish;
        private System.Windows.Forms.Button btnChangeTable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnNewOrder;
        private System.Windows.Forms.GroupBox gbCurrentTable;
        private System.Windows.Forms.DataGridView OrderGrid;
        private System.Windows.Forms.Label labCapacity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labTabName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labAreaName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnAddSeat;
        private System.Windows.Forms.TableLayoutPanel pnDishtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Pos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IndayNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_CreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TotalCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsCanceled;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnSplitOrder;
        private System.Windows.Forms.Button btnSetDiscount;
        private System.Windows.Forms.Button btnSetServiceCharge;
        private System.Windows.Forms.ListView lvPrice;
        private System.Windows.Forms.ColumnHeader ColHead;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColCount;
        private EposControl.ShowMenuControl lvMenu;
    }
}
