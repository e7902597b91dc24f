namespace EposKS.Forms
{
    partial class RecallOrderForm
    {
        /// <summary>
        ///     设计器组件
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAllDone = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.gbOrderDetail = new System.Windows.Forms.GroupBox();
            this.lbPosName = new System.Windows.Forms.Label();
            this.lbPosName1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbRefenceNumber = new System.Windows.Forms.Label();
            this.lbRefenceNumber1 = new System.Windows.Forms.Label();
            this.lbCancel = new System.Windows.Forms.Label();
            this.lbReadyTime = new System.Windows.Forms.Label();
            this.lbReadyTime1 = new System.Windows.Forms.Label();
            this.lbServiceAmount = new System.Windows.Forms.Label();
            this.lbServiceAmount1 = new System.Windows.Forms.Label();
            this.lbDeliveryCharge = new System.Windows.Forms.Label();
            this.lbDeliveryCharge1 = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbAddress1 = new System.Windows.Forms.Label();
            this.OrderGrid = new System.Windows.Forms.DataGridView();
            this.Col_Pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IndayNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WebOrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_InDayNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_CreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TotalCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ExistCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliveryCharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCancel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.tbAddress = new EposControl.STextBox();
            this.gbPhone = new System.Windows.Forms.GroupBox();
            this.tbPhone = new EposControl.STextBox();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.tbName = new EposControl.STextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_Status = new System.Windows.Forms.ComboBox();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.gbOrderDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).BeginInit();
            this.gbAddress.SuspendLayout();
            this.gbPhone.SuspendLayout();
            this.gbName.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(914, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnAllDone
            // 
            this.btnAllDone.Location = new System.Drawing.Point(504, 201);
            this.btnAllDone.Name = "btnAllDone";
            this.btnAllDone.Size = new System.Drawing.Size(92, 50);
            this.btnAllDone.TabIndex = 7;
            this.btnAllDone.Text = "All Done";
            this.btnAllDone.UseVisualStyleBackColor = true;
            this.btnAllDone.Click += new System.EventHandler(this.BtnAllDoneClick);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(400, 201);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(92, 50);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.BtnDownClick);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(400, 147);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(92, 50);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.BtnUpClick);
            // 
            // gbOrderDetail
            // 
            this.gbOrderDetail.Controls.Add(this.lbPosName);
            this.gbOrderDetail.Controls.Add(this.lbPosName1);
            this.gbOrderDetail.Controls.Add(this.pictureBox1);
            this.gbOrderDetail.Controls.Add(this.lbName);
            this.gbOrderDetail.Controls.Add(this.lbName1);
            this.gbOrderDetail.Controls.Add(this.lbRefenceNumber);
            this.gbOrderDetail.Controls.Add(this.lbRefenceNumber1);
            this.gbOrderDetail.Controls.Add(this.lbCancel);
            this.gbOrderDetail.Controls.Add(this.lbReadyTime);
            this.gbOrderDetail.Controls.Add(this.lbReadyTime1);
            this.gbOrderDetail.Controls.Add(this.lbServiceAmount);
            this.gbOrderDetail.Controls.Add(this.lbServiceAmount1);
            this.gbOrderDetail.Controls.Add(this.lbDeliveryCharge);
            this.gbOrderDetail.Controls.Add(this.lbDeliveryCharge1);
            this.gbOrderDetail.Controls.Add(this.lbAddress);
            this.gbOrderDetail.Controls.Add(this.lbAddress1);
            this.gbOrderDetail.Location = new System.Drawing.Point(400, 12);
            this.gbOrderDetail.Name = "gbOrderDetail";
            this.gbOrderDetail.Size = new System.Drawing.Size(498, 128);
            this.gbOrderDetail.TabIndex = 26;
            this.gbOrderDetail.TabStop = false;
            this.gbOrderDetail.Text = "Order Detail";
            // 
            // lbPosName
            // 
            this.lbPosName.AutoSize = true;
            this.lbPosName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPosName.Location = new System.Drawing.Point(89, 50);
            this.lbPosName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbPosName.Name = "lbPosName";
            this.lbPosName.Size = new System.Drawing.Size(0, 12);
            this.lbPosName.TabIndex = 22;
            // 
            // lbPosName1
            // 
            this.lbPosName1.AutoSize = true;
            this.lbPosName1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPosName1.Location = new System.Drawing.Point(13, 50);
            this.lbPosName1.Name = "lbPosName1";
            this.lbPosName1.Size = new System.Drawing.Size(59, 12);
            this.lbPosName1.TabIndex = 21;
            this.lbPosName1.Text = "Pos Name:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(417, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(89, 76);
            this.lbName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 12);
            this.lbName.TabIndex = 19;
            // 
            // lbName1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName1.Location = new System.Drawing.Point(13, 76);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(41, 12);
            this.lbName1.TabIndex = 18;
            this.lbName1.Text = "Name :";
            // 
            // lbRefenceNumber
            // 
            this.lbRefenceNumber.AutoSize = true;
            this.lbRefenceNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefenceNumber.Location = new System.Drawing.Point(322, 76);
            this.lbRefenceNumber.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbRefenceNumber.Name = "lbRefenceNumber";
            this.lbRefenceNumber.Size = new System.Drawing.Size(0, 12);
            this.lbRefenceNumber.TabIndex = 17;
            // 
            // lbRefenceNumber1
            // 
            this.lbRefenceNumber1.AutoSize = true;
            this.lbRefenceNumber1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefenceNumber1.Location = new System.Drawing.Point(217, 76);
            this.lbRefenceNumber1.Name = "lbRefenceNumber1";
            this.lbRefenceNumber1.Size = new System.Drawing.Size(89, 12);
            this.lbRefenceNumber1.TabIndex = 16;
            this.lbRefenceNumber1.Text = "In Day Number:";
            // 
            // lbCancel
            // 
            this.lbCancel.AutoSize = true;
            this.lbCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCancel.ForeColor = System.Drawing.Color.Red;
            this.lbCancel.Location = new System.Drawing.Point(12, 23);
            this.lbCancel.Name = "lbCancel";
            this.lbCancel.Size = new System.Drawing.Size(0, 16);
            this.lbCancel.TabIndex = 15;
            // 
            // lbReadyTime
            // 
            this.lbReadyTime.AutoSize = true;
            this.lbReadyTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReadyTime.Location = new System.Drawing.Point(89, 24);
            this.lbReadyTime.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbReadyTime.Name = "lbReadyTime";
            this.lbReadyTime.Size = new System.Drawing.Size(0, 12);
            this.lbReadyTime.TabIndex = 9;
            // 
            // lbReadyTime1
            // 
            this.lbReadyTime1.AutoSize = true;
            this.lbReadyTime1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReadyTime1.Location = new System.Drawing.Point(13, 24);
            this.lbReadyTime1.Name = "lbReadyTime1";
            this.lbReadyTime1.Size = new System.Drawing.Size(71, 12);
            this.lbReadyTime1.TabIndex = 8;
            this.lbReadyTime1.Text = "Ready Time:";
            // 
            // lbServiceAmount
            // 
            this.lbServiceAmount.AutoSize = true;
            this.lbServiceAmount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServiceAmount.Location = new System.Drawing.Point(322, 24);
            this.lbServiceAmount.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbServiceAmount.Name = "lbServiceAmount";
            this.lbServiceAmount.Size = new System.Drawing.Size(0, 12);
            this.lbServiceAmount.TabIndex = 7;
            // 
            // lbServiceAmount1
            // 
            this.lbServiceAmount1.AutoSize = true;
            this.lbServiceAmount1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServiceAmount1.Location = new System.Drawing.Point(217, 24);
            this.lbServiceAmount1.Name = "lbServiceAmount1";
            this.lbServiceAmount1.Size = new System.Drawing.Size(95, 12);
            this.lbServiceAmount1.TabIndex = 6;
            this.lbServiceAmount1.Text = "Service Amount:";
            // 
            // lbDeliveryCharge
            // 
            this.lbDeliveryCharge.AutoSize = true;
            this.lbDeliveryCharge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryCharge.Location = new System.Drawing.Point(322, 50);
            this.lbDeliveryCharge.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbDeliveryCharge.Name = "lbDeliveryCharge";
            this.lbDeliveryCharge.Size = new System.Drawing.Size(0, 12);
            this.lbDeliveryCharge.TabIndex = 5;
            // 
            // lbDeliveryCharge1
            // 
            this.lbDeliveryCharge1.AutoSize = true;
            this.lbDeliveryCharge1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryCharge1.Location = new System.Drawing.Point(217, 50);
            this.lbDeliveryCharge1.Name = "lbDeliveryCharge1";
            this.lbDeliveryCharge1.Size = new System.Drawing.Size(101, 12);
            this.lbDeliveryCharge1.TabIndex = 4;
            this.lbDeliveryCharge1.Text = "Delivery Charge:";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddress.Location = new System.Drawing.Point(89, 102);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(0, 12);
            this.lbAddress.TabIndex = 3;
            // 
            // lbAddress1
            // 
            this.lbAddress1.AutoSize = true;
            this.lbAddress1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddress1.Location = new System.Drawing.Point(13, 102);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(59, 12);
            this.lbAddress1.TabIndex = 2;
            this.lbAddress1.Text = "Address :";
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
            this.Col_Pos,
            this.col_IndayNum,
            this.WebOrderID,
            this.CountPrice,
            this.Col_InDayNumber,
            this.Col_PhoneNumber,
            this.Col_CreatedDate,
            this.Col_Address,
            this.Col_TotalCost,
            this.Type,
            this.col_reference,
            this.col_ExistCash,
            this.Customer,
            this.DeliveryCharge,
            this.ServiceAmount,
            this.ReadyTime,
            this.ID,
            this.IsCancel,
            this.OrderType,
            this.OrderEndTime});
            this.OrderGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.OrderGrid.Location = new System.Drawing.Point(400, 257);
            this.OrderGrid.MultiSelect = false;
            this.OrderGrid.Name = "OrderGrid";
            this.OrderGrid.ReadOnly = true;
            this.OrderGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.OrderGrid.RowHeadersVisible = false;
            this.OrderGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12F);
            this.OrderGrid.RowTemplate.Height = 35;
            this.OrderGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.OrderGrid.ShowCellErrors = false;
            this.OrderGrid.ShowCellToolTips = false;
            this.OrderGrid.ShowEditingIcon = false;
            this.OrderGrid.ShowRowErrors = false;
            this.OrderGrid.Size = new System.Drawing.Size(606, 480);
            this.OrderGrid.TabIndex = 12;
            this.OrderGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrderGridCellEnter);
            // 
            // Col_Pos
            // 
            this.Col_Pos.DataPropertyName = "PosName";
            this.Col_Pos.HeaderText = "Pos";
            this.Col_Pos.MinimumWidth = 80;
            this.Col_Pos.Name = "Col_Pos";
            this.Col_Pos.ReadOnly = true;
            this.Col_Pos.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Pos.Width = 80;
            // 
            // col_IndayNum
            // 
            this.col_IndayNum.DataPropertyName = "InDayNumber";
            this.col_IndayNum.HeaderText = "OrderNumber";
            this.col_IndayNum.MinimumWidth = 105;
            this.col_IndayNum.Name = "col_IndayNum";
            this.col_IndayNum.ReadOnly = true;
            this.col_IndayNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_IndayNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_IndayNum.Width = 105;
            // 
            // WebOrderID
            // 
            this.WebOrderID.DataPropertyName = "WebOrderID";
            this.WebOrderID.HeaderText = "WebOrderID";
            this.WebOrderID.Name = "WebOrderID";
            this.WebOrderID.ReadOnly = true;
            this.WebOrderID.Visible = false;
            // 
            // CountPrice
            // 
            this.CountPrice.HeaderText = "CountPrice";
            this.CountPrice.Name = "CountPrice";
            this.CountPrice.ReadOnly = true;
            this.CountPrice.Visible = false;
            // 
            // Col_InDayNumber
            // 
            this.Col_InDayNumber.DataPropertyName = "ReferenceID";
            dataGridViewCellStyle2.Format = "D4";
            this.Col_InDayNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_InDayNumber.HeaderText = "OrderNumber";
            this.Col_InDayNumber.MinimumWidth = 65;
            this.Col_InDayNumber.Name = "Col_InDayNumber";
            this.Col_InDayNumber.ReadOnly = true;
            this.Col_InDayNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_InDayNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_InDayNumber.Visible = false;
            this.Col_InDayNumber.Width = 65;
            // 
            // Col_PhoneNumber
            // 
            this.Col_PhoneNumber.DataPropertyName = "PhoneNumber";
            this.Col_PhoneNumber.HeaderText = "Phone";
            this.Col_PhoneNumber.MinimumWidth = 150;
            this.Col_PhoneNumber.Name = "Col_PhoneNumber";
            this.Col_PhoneNumber.ReadOnly = true;
            this.Col_PhoneNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_PhoneNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_PhoneNumber.Width = 150;
            // 
            // Col_CreatedDate
            // 
            this.Col_CreatedDate.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.Col_CreatedDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_CreatedDate.HeaderText = "CreatedTime";
            this.Col_CreatedDate.MinimumWidth = 160;
            this.Col_CreatedDate.Name = "Col_CreatedDate";
            this.Col_CreatedDate.ReadOnly = true;
            this.Col_CreatedDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_CreatedDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_CreatedDate.Width = 160;
            // 
            // Col_Address
            // 
            this.Col_Address.DataPropertyName = "Address";
            this.Col_Address.HeaderText = "Address";
            this.Col_Address.MinimumWidth = 180;
            this.Col_Address.Name = "Col_Address";
            this.Col_Address.ReadOnly = true;
            this.Col_Address.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Address.Visible = false;
            this.Col_Address.Width = 180;
            // 
            // Col_TotalCost
            // 
            this.Col_TotalCost.DataPropertyName = "Cost";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "F2";
            this.Col_TotalCost.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_TotalCost.HeaderText = "Cost";
            this.Col_TotalCost.MinimumWidth = 2;
            this.Col_TotalCost.Name = "Col_TotalCost";
            this.Col_TotalCost.ReadOnly = true;
            this.Col_TotalCost.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TotalCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_TotalCost.Visible = false;
            this.Col_TotalCost.Width = 2;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "TypeName";
            this.Type.HeaderText = "Type";
            this.Type.MinimumWidth = 110;
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type.Visible = false;
            this.Type.Width = 110;
            // 
            // col_reference
            // 
            this.col_reference.DataPropertyName = "ReferenceID";
            this.col_reference.HeaderText = "Reference";
            this.col_reference.Name = "col_reference";
            this.col_reference.ReadOnly = true;
            this.col_reference.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_reference.Visible = false;
            // 
            // col_ExistCash
            // 
            this.col_ExistCash.DataPropertyName = "ExistCash";
            this.col_ExistCash.HeaderText = "ExistCash";
            this.col_ExistCash.Name = "col_ExistCash";
            this.col_ExistCash.ReadOnly = true;
            this.col_ExistCash.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_ExistCash.Visible = false;
            // 
            // Customer
            // 
            this.Customer.DataPropertyName = "Name";
            this.Customer.HeaderText = "Customer";
            this.Customer.MinimumWidth = 110;
            this.Customer.Name = "Customer";
            this.Customer.ReadOnly = true;
            this.Customer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Customer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Customer.Visible = false;
            this.Customer.Width = 110;
            // 
            // DeliveryCharge
            // 
            this.DeliveryCharge.DataPropertyName = "DeliveryCharge";
            this.DeliveryCharge.HeaderText = "DeliveryCharge";
            this.DeliveryCharge.Name = "DeliveryCharge";
            this.DeliveryCharge.ReadOnly = true;
            this.DeliveryCharge.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeliveryCharge.Visible = false;
            // 
            // ServiceAmount
            // 
            this.ServiceAmount.DataPropertyName = "ServiceAmount";
            this.ServiceAmount.HeaderText = "ServiceAmount";
            this.ServiceAmount.Name = "ServiceAmount";
            this.ServiceAmount.ReadOnly = true;
            this.ServiceAmount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ServiceAmount.Visible = false;
            // 
            // ReadyTime
            // 
            this.ReadyTime.DataPropertyName = "ReadyTime";
            this.ReadyTime.HeaderText = "ReadyTime";
            this.ReadyTime.Name = "ReadyTime";
            this.ReadyTime.ReadOnly = true;
            this.ReadyTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ReadyTime.Visible = false;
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
            // IsCancel
            // 
            this.IsCancel.DataPropertyName = "IsCanceled";
            this.IsCancel.HeaderText = "IsCancel";
            this.IsCancel.Name = "IsCancel";
            this.IsCancel.ReadOnly = true;
            this.IsCancel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsCancel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IsCancel.Visible = false;
            // 
            // OrderType
            // 
            this.OrderType.DataPropertyName = "OrderTypeID";
            this.OrderType.HeaderText = "OrderType";
            this.OrderType.Name = "OrderType";
            this.OrderType.ReadOnly = true;
            this.OrderType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OrderType.Visible = false;
            // 
            // OrderEndTime
            // 
            this.OrderEndTime.DataPropertyName = "OrderEndTime";
            this.OrderEndTime.HeaderText = "Status";
            this.OrderEndTime.MinimumWidth = 110;
            this.OrderEndTime.Name = "OrderEndTime";
            this.OrderEndTime.ReadOnly = true;
            this.OrderEndTime.Width = 110;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(914, 201);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 50);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(813, 201);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(92, 50);
            this.btnPrev.TabIndex = 10;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.tbAddress);
            this.gbAddress.Location = new System.Drawing.Point(740, 140);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(144, 52);
            this.gbAddress.TabIndex = 3;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            // 
            // tbAddress
            // 
            this.tbAddress.Font = new System.Drawing.Font("Arial", 16F);
            this.tbAddress.Location = new System.Drawing.Point(6, 14);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(132, 32);
            this.tbAddress.TabIndex = 3;
            // 
            // gbPhone
            // 
            this.gbPhone.Controls.Add(this.tbPhone);
            this.gbPhone.Location = new System.Drawing.Point(603, 140);
            this.gbPhone.Name = "gbPhone";
            this.gbPhone.Size = new System.Drawing.Size(130, 52);
            this.gbPhone.TabIndex = 2;
            this.gbPhone.TabStop = false;
            this.gbPhone.Text = "Phone";
            // 
            // tbPhone
            // 
            this.tbPhone.Font = new System.Drawing.Font("Arial", 16F);
            this.tbPhone.Location = new System.Drawing.Point(5, 14);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(120, 32);
            this.tbPhone.TabIndex = 2;
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.tbName);
            this.gbName.Location = new System.Drawing.Point(505, 140);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(91, 52);
            this.gbName.TabIndex = 1;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Arial", 16F);
            this.tbName.Location = new System.Drawing.Point(6, 14);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(79, 32);
            this.tbName.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(608, 201);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(92, 50);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(711, 201);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(92, 50);
            this.btnAll.TabIndex = 9;
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_Status);
            this.groupBox1.Location = new System.Drawing.Point(890, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 52);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // cb_Status
            // 
            this.cb_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Status.Font = new System.Drawing.Font("Arial", 14F);
            this.cb_Status.FormattingEnabled = true;
            this.cb_Status.ItemHeight = 22;
            this.cb_Status.Items.AddRange(new object[] {
            "All",
            "Finished",
            "UnFinish"});
            this.cb_Status.Location = new System.Drawing.Point(6, 14);
            this.cb_Status.Name = "cb_Status";
            this.cb_Status.Size = new System.Drawing.Size(104, 30);
            this.cb_Status.TabIndex = 4;
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(9, 12);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 725);
            this.lvMenu.TabIndex = 0;
            // 
            // RecallOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 752);
            this.ControlBox = false;
            this.Controls.Add(this.lvMenu);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.gbPhone);
            this.Controls.Add(this.gbName);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.OrderGrid);
            this.Controls.Add(this.btnAllDone);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.gbOrderDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RecallOrderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.gbOrderDetail.ResumeLayout(false);
            this.gbOrderDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).EndInit();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbPhone.ResumeLayout(false);
            this.gbPhone.PerformLayout();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAllDone;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.GroupBox gbOrderDetail;
        private System.Windows.Forms.Label lbPosName;
        private System.Windows.Forms.Label lbPosName1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbRefenceNumber;
        private System.Windows.Forms.Label lbRefenceNumber1;
        private System.Windows.Forms.Label lbCancel;
        private System.Windows.Forms.Label lbReadyTime;
        private System.Windows.Forms.Label lbReadyTime1;
        private System.Windows.Forms.Label lbServiceAmount;
        private System.Windows.Forms.Label lbServiceAmount1;
        private System.Windows.Forms.Label lbDeliveryCharge;
        private System.Windows.Forms.Label lbDeliveryCharge1;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbAddress1;
        private System.Windows.Forms.DataGridView OrderGrid;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Pos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IndayNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn WebOrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_InDayNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PhoneNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_CreatedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TotalCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_reference;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ExistCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn Customer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryCharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadyTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderEndTime;
        private System.Windows.Forms.GroupBox gbAddress;
        private EposControl.STextBox tbAddress;
        private System.Windows.Forms.GroupBox gbPhone;
        private EposControl.STextBox tbPhone;
        private System.Windows.Forms.GroupBox gbName;
        private EposControl.STextBox tbName;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_Status;
        private EposControl.ShowMenuControl lvMenu;
    }
}
