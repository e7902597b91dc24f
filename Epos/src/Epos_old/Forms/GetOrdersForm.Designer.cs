namespace Epos_old.Forms
{
    partial class GetOrdersForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OrderGrid = new System.Windows.Forms.DataGridView();
            this.Col_Pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IndayNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.tbAddress = new EposControl.AutoCompleteTextBox();
            this.gbPhone = new System.Windows.Forms.GroupBox();
            this.tbPhone = new EposControl.STextBox();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.tbName = new EposControl.STextBox();
            this.btnUnPaid = new System.Windows.Forms.Button();
            this.btndelOrder = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnWeb = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.bt_Search = new System.Windows.Forms.Button();
            this.gbOrderType = new System.Windows.Forms.GroupBox();
            this.cb_OrderType = new System.Windows.Forms.ComboBox();
            this.gbOrderID = new System.Windows.Forms.GroupBox();
            this.tborder = new EposControl.STextBox();
            this.gbTime = new System.Windows.Forms.GroupBox();
            this.cb_Day = new System.Windows.Forms.ComboBox();
            this.cb_Month = new System.Windows.Forms.ComboBox();
            this.cb_Year = new System.Windows.Forms.ComboBox();
            this.btnBusiness = new System.Windows.Forms.Button();
            this.btnKB = new System.Windows.Forms.Button();
            this.gbOrderDetail = new System.Windows.Forms.GroupBox();
            this.lbTableName = new System.Windows.Forms.Label();
            this.lbTableTitle = new System.Windows.Forms.Label();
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
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.gbOP = new System.Windows.Forms.GroupBox();
            this.btCustomerReceived = new System.Windows.Forms.Button();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.timerSB = new System.Windows.Forms.Timer(this.components);
            this.gbMenu = new System.Windows.Forms.GroupBox();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.gbCouponDetail = new System.Windows.Forms.GroupBox();
            this.lblCouponDetail = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).BeginInit();
            this.gbCondition.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.gbPhone.SuspendLayout();
            this.gbName.SuspendLayout();
            this.gbOrderType.SuspendLayout();
            this.gbOrderID.SuspendLayout();
            this.gbTime.SuspendLayout();
            this.gbOrderDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbOP.SuspendLayout();
            this.gbMenu.SuspendLayout();
            this.gbCouponDetail.SuspendLayout();
            this.SuspendLayout();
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
            this.OrderType});
            this.OrderGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.OrderGrid.Location = new System.Drawing.Point(400, 321);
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
            this.OrderGrid.Size = new System.Drawing.Size(606, 436);
            this.OrderGrid.TabIndex = 5;
            this.OrderGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrderGridCellEnter);
            this.OrderGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.OrderGridDataBindingComplete);
            // 
            // Col_Pos
            // 
            this.Col_Pos.DataPropertyName = "PosName";
            this.Col_Pos.HeaderText = "Pos";
            this.Col_Pos.MinimumWidth = 100;
            this.Col_Pos.Name = "Col_Pos";
            this.Col_Pos.ReadOnly = true;
            this.Col_Pos.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_IndayNum
            // 
            this.col_IndayNum.DataPropertyName = "InDayNumber";
            this.col_IndayNum.HeaderText = "OrderNumber";
            this.col_IndayNum.MinimumWidth = 115;
            this.col_IndayNum.Name = "col_IndayNum";
            this.col_IndayNum.ReadOnly = true;
            this.col_IndayNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_IndayNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_IndayNum.Width = 115;
            // 
            // Col_InDayNumber
            // 
            this.Col_InDayNumber.DataPropertyName = "ReferenceID";
            dataGridViewCellStyle2.Format = "D4";
            this.Col_InDayNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_InDayNumber.HeaderText = "OrderNumber";
            this.Col_InDayNumber.MinimumWidth = 85;
            this.Col_InDayNumber.Name = "Col_InDayNumber";
            this.Col_InDayNumber.ReadOnly = true;
            this.Col_InDayNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_InDayNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_InDayNumber.Visible = false;
            this.Col_InDayNumber.Width = 85;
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
            this.Col_TotalCost.MinimumWidth = 80;
            this.Col_TotalCost.Name = "Col_TotalCost";
            this.Col_TotalCost.ReadOnly = true;
            this.Col_TotalCost.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TotalCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_TotalCost.Width = 80;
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
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(6, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 60);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "Order Recall";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(938, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // gbCondition
            // 
            this.gbCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCondition.Controls.Add(this.gbAddress);
            this.gbCondition.Controls.Add(this.gbPhone);
            this.gbCondition.Controls.Add(this.gbName);
            this.gbCondition.Controls.Add(this.btnUnPaid);
            this.gbCondition.Controls.Add(this.btndelOrder);
            this.gbCondition.Controls.Add(this.btnShowAll);
            this.gbCondition.Controls.Add(this.btnWeb);
            this.gbCondition.Controls.Add(this.btnNext);
            this.gbCondition.Controls.Add(this.btnPrev);
            this.gbCondition.Controls.Add(this.bt_Search);
            this.gbCondition.Controls.Add(this.gbOrderType);
            this.gbCondition.Controls.Add(this.gbOrderID);
            this.gbCondition.Controls.Add(this.gbTime);
            this.gbCondition.Location = new System.Drawing.Point(532, 54);
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.Size = new System.Drawing.Size(481, 261);
            this.gbCondition.TabIndex = 21;
            this.gbCondition.TabStop = false;
            this.gbCondition.Text = "Search";
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.tbAddress);
            this.gbAddress.Location = new System.Drawing.Point(272, 141);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(189, 52);
            this.gbAddress.TabIndex = 6;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            // 
            // tbAddress
            // 
            this.tbAddress.AutoCompleteType = EposControl.AutoCompleteTextSource.AutoList;
            this.tbAddress.Font = new System.Drawing.Font("Arial", 16F);
            this.tbAddress.Location = new System.Drawing.Point(6, 14);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.PopupBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddress.PopupOffset = new System.Drawing.Point(0, 0);
            this.tbAddress.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.tbAddress.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tbAddress.PopupWidth = 208;
            this.tbAddress.Size = new System.Drawing.Size(177, 38);
            this.tbAddress.TabIndex = 0;
            this.tbAddress.TriggersEnabled = true;
            this.tbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSearchKeyPress);
            // 
            // gbPhone
            // 
            this.gbPhone.Controls.Add(this.tbPhone);
            this.gbPhone.Location = new System.Drawing.Point(135, 141);
            this.gbPhone.Name = "gbPhone";
            this.gbPhone.Size = new System.Drawing.Size(130, 52);
            this.gbPhone.TabIndex = 4;
            this.gbPhone.TabStop = false;
            this.gbPhone.Text = "Phone";
            // 
            // tbPhone
            // 
            this.tbPhone.Font = new System.Drawing.Font("Arial", 16F);
            this.tbPhone.Location = new System.Drawing.Point(5, 14);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(120, 38);
            this.tbPhone.TabIndex = 0;
            this.tbPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSearchKeyPress);
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.tbName);
            this.gbName.Location = new System.Drawing.Point(11, 141);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(110, 52);
            this.gbName.TabIndex = 5;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Arial", 16F);
            this.tbName.Location = new System.Drawing.Point(6, 14);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 38);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSearchKeyPress);
            // 
            // btnUnPaid
            // 
            this.btnUnPaid.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnUnPaid.ForeColor = System.Drawing.Color.Gold;
            this.btnUnPaid.Location = new System.Drawing.Point(21, 19);
            this.btnUnPaid.Name = "btnUnPaid";
            this.btnUnPaid.Size = new System.Drawing.Size(80, 50);
            this.btnUnPaid.TabIndex = 28;
            this.btnUnPaid.Text = "UnPaid";
            this.btnUnPaid.UseVisualStyleBackColor = false;
            this.btnUnPaid.Click += new System.EventHandler(this.BtnUnPaidClick);
            // 
            // btndelOrder
            // 
            this.btndelOrder.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btndelOrder.ForeColor = System.Drawing.Color.Gold;
            this.btndelOrder.Location = new System.Drawing.Point(102, 19);
            this.btndelOrder.Name = "btndelOrder";
            this.btndelOrder.Size = new System.Drawing.Size(80, 50);
            this.btndelOrder.TabIndex = 26;
            this.btndelOrder.Text = "Canceled Order";
            this.btndelOrder.UseVisualStyleBackColor = false;
            this.btndelOrder.Click += new System.EventHandler(this.BtnDelOrderClick);
            // 
            // btnShowAll
            // 
            this.btnShowAll.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnShowAll.ForeColor = System.Drawing.Color.Gold;
            this.btnShowAll.Location = new System.Drawing.Point(11, 199);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(80, 50);
            this.btnShowAll.TabIndex = 11;
            this.btnShowAll.Text = "ALL";
            this.btnShowAll.UseVisualStyleBackColor = false;
            this.btnShowAll.Click += new System.EventHandler(this.BtnShowAllClick);
            // 
            // btnWeb
            // 
            this.btnWeb.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnWeb.ForeColor = System.Drawing.Color.Gold;
            this.btnWeb.Location = new System.Drawing.Point(183, 19);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(80, 50);
            this.btnWeb.TabIndex = 23;
            this.btnWeb.Text = "Web";
            this.btnWeb.UseVisualStyleBackColor = false;
            this.btnWeb.Visible = false;
            this.btnWeb.Click += new System.EventHandler(this.BtnWebClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(377, 199);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 50);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(257, 199);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(80, 50);
            this.btnPrev.TabIndex = 9;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // bt_Search
            // 
            this.bt_Search.Location = new System.Drawing.Point(125, 199);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(80, 50);
            this.bt_Search.TabIndex = 8;
            this.bt_Search.Text = "Search";
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.BtSearchClick);
            // 
            // gbOrderType
            // 
            this.gbOrderType.Controls.Add(this.cb_OrderType);
            this.gbOrderType.Location = new System.Drawing.Point(272, 11);
            this.gbOrderType.Name = "gbOrderType";
            this.gbOrderType.Size = new System.Drawing.Size(103, 54);
            this.gbOrderType.TabIndex = 7;
            this.gbOrderType.TabStop = false;
            this.gbOrderType.Text = "OrderType";
            // 
            // cb_OrderType
            // 
            this.cb_OrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OrderType.Font = new System.Drawing.Font("Arial", 18F);
            this.cb_OrderType.FormattingEnabled = true;
            this.cb_OrderType.Location = new System.Drawing.Point(6, 14);
            this.cb_OrderType.Name = "cb_OrderType";
            this.cb_OrderType.Size = new System.Drawing.Size(90, 43);
            this.cb_OrderType.TabIndex = 0;
            // 
            // gbOrderID
            // 
            this.gbOrderID.Controls.Add(this.tborder);
            this.gbOrderID.Location = new System.Drawing.Point(379, 12);
            this.gbOrderID.Name = "gbOrderID";
            this.gbOrderID.Size = new System.Drawing.Size(89, 53);
            this.gbOrderID.TabIndex = 3;
            this.gbOrderID.TabStop = false;
            this.gbOrderID.Text = "OrderID";
            // 
            // tborder
            // 
            this.tborder.Font = new System.Drawing.Font("Arial", 16F);
            this.tborder.Location = new System.Drawing.Point(6, 15);
            this.tborder.MaxLength = 4;
            this.tborder.Name = "tborder";
            this.tborder.Size = new System.Drawing.Size(80, 38);
            this.tborder.TabIndex = 0;
            this.tborder.TextChanged += new System.EventHandler(this.TbOrderTextChanged);
            // 
            // gbTime
            // 
            this.gbTime.Controls.Add(this.cb_Day);
            this.gbTime.Controls.Add(this.cb_Month);
            this.gbTime.Controls.Add(this.cb_Year);
            this.gbTime.Controls.Add(this.btnBusiness);
            this.gbTime.Location = new System.Drawing.Point(11, 67);
            this.gbTime.Name = "gbTime";
            this.gbTime.Size = new System.Drawing.Size(460, 73);
            this.gbTime.TabIndex = 1;
            this.gbTime.TabStop = false;
            this.gbTime.Text = "Date Time";
            // 
            // cb_Day
            // 
            this.cb_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Day.Font = new System.Drawing.Font("Arial", 16F);
            this.cb_Day.FormattingEnabled = true;
            this.cb_Day.Location = new System.Drawing.Point(360, 17);
            this.cb_Day.Name = "cb_Day";
            this.cb_Day.Size = new System.Drawing.Size(75, 40);
            this.cb_Day.TabIndex = 18;
            // 
            // cb_Month
            // 
            this.cb_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Month.Font = new System.Drawing.Font("Arial", 16F);
            this.cb_Month.FormattingEnabled = true;
            this.cb_Month.Location = new System.Drawing.Point(262, 17);
            this.cb_Month.Name = "cb_Month";
            this.cb_Month.Size = new System.Drawing.Size(75, 40);
            this.cb_Month.TabIndex = 17;
            // 
            // cb_Year
            // 
            this.cb_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Year.Font = new System.Drawing.Font("Arial", 16F);
            this.cb_Year.FormattingEnabled = true;
            this.cb_Year.Location = new System.Drawing.Point(158, 17);
            this.cb_Year.Name = "cb_Year";
            this.cb_Year.Size = new System.Drawing.Size(75, 40);
            this.cb_Year.TabIndex = 16;
            // 
            // btnBusiness
            // 
            this.btnBusiness.BackColor = System.Drawing.Color.Red;
            this.btnBusiness.ForeColor = System.Drawing.Color.Gold;
            this.btnBusiness.Location = new System.Drawing.Point(9, 16);
            this.btnBusiness.Name = "btnBusiness";
            this.btnBusiness.Size = new System.Drawing.Size(85, 50);
            this.btnBusiness.TabIndex = 25;
            this.btnBusiness.Text = "Today Business";
            this.btnBusiness.UseVisualStyleBackColor = false;
            this.btnBusiness.Click += new System.EventHandler(this.BtnBusinessClick);
            // 
            // btnKB
            // 
            this.btnKB.Location = new System.Drawing.Point(836, 3);
            this.btnKB.Name = "btnKB";
            this.btnKB.Size = new System.Drawing.Size(75, 45);
            this.btnKB.TabIndex = 24;
            this.btnKB.Text = "KeyBoard";
            this.btnKB.UseVisualStyleBackColor = true;
            this.btnKB.Click += new System.EventHandler(this.BtnKbClick);
            // 
            // gbOrderDetail
            // 
            this.gbOrderDetail.Controls.Add(this.lbTableName);
            this.gbOrderDetail.Controls.Add(this.lbTableTitle);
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
            this.gbOrderDetail.Location = new System.Drawing.Point(0, 3);
            this.gbOrderDetail.Name = "gbOrderDetail";
            this.gbOrderDetail.Size = new System.Drawing.Size(391, 195);
            this.gbOrderDetail.TabIndex = 22;
            this.gbOrderDetail.TabStop = false;
            this.gbOrderDetail.Text = "Order Detail";
            // 
            // lbTableName
            // 
            this.lbTableName.AutoSize = true;
            this.lbTableName.Location = new System.Drawing.Point(88, 67);
            this.lbTableName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbTableName.Name = "lbTableName";
            this.lbTableName.Size = new System.Drawing.Size(0, 12);
            this.lbTableName.TabIndex = 24;
            // 
            // lbTableTitle
            // 
            this.lbTableTitle.AutoSize = true;
            this.lbTableTitle.Location = new System.Drawing.Point(12, 67);
            this.lbTableTitle.Name = "lbTableTitle";
            this.lbTableTitle.Size = new System.Drawing.Size(95, 15);
            this.lbTableTitle.TabIndex = 23;
            this.lbTableTitle.Text = "Table Name:";
            // 
            // lbPosName
            // 
            this.lbPosName.AutoSize = true;
            this.lbPosName.Location = new System.Drawing.Point(88, 121);
            this.lbPosName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbPosName.Name = "lbPosName";
            this.lbPosName.Size = new System.Drawing.Size(0, 12);
            this.lbPosName.TabIndex = 22;
            // 
            // lbPosName1
            // 
            this.lbPosName1.AutoSize = true;
            this.lbPosName1.Location = new System.Drawing.Point(12, 121);
            this.lbPosName1.Name = "lbPosName1";
            this.lbPosName1.Size = new System.Drawing.Size(79, 15);
            this.lbPosName1.TabIndex = 21;
            this.lbPosName1.Text = "Pos Name:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(310, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(107, 147);
            this.lbName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 12);
            this.lbName.TabIndex = 19;
            // 
            // lbName1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.Location = new System.Drawing.Point(12, 147);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(55, 15);
            this.lbName1.TabIndex = 18;
            this.lbName1.Text = "Name :";
            // 
            // lbRefenceNumber
            // 
            this.lbRefenceNumber.AutoSize = true;
            this.lbRefenceNumber.Location = new System.Drawing.Point(334, 147);
            this.lbRefenceNumber.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbRefenceNumber.Name = "lbRefenceNumber";
            this.lbRefenceNumber.Size = new System.Drawing.Size(0, 12);
            this.lbRefenceNumber.TabIndex = 17;
            // 
            // lbRefenceNumber1
            // 
            this.lbRefenceNumber1.AutoSize = true;
            this.lbRefenceNumber1.Location = new System.Drawing.Point(229, 147);
            this.lbRefenceNumber1.Name = "lbRefenceNumber1";
            this.lbRefenceNumber1.Size = new System.Drawing.Size(119, 15);
            this.lbRefenceNumber1.TabIndex = 16;
            this.lbRefenceNumber1.Text = "In Day Number:";
            // 
            // lbCancel
            // 
            this.lbCancel.AutoSize = true;
            this.lbCancel.Font = new System.Drawing.Font("Arial", 12F);
            this.lbCancel.ForeColor = System.Drawing.Color.Red;
            this.lbCancel.Location = new System.Drawing.Point(12, 23);
            this.lbCancel.Name = "lbCancel";
            this.lbCancel.Size = new System.Drawing.Size(0, 23);
            this.lbCancel.TabIndex = 15;
            // 
            // lbReadyTime
            // 
            this.lbReadyTime.AutoSize = true;
            this.lbReadyTime.Location = new System.Drawing.Point(88, 95);
            this.lbReadyTime.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbReadyTime.Name = "lbReadyTime";
            this.lbReadyTime.Size = new System.Drawing.Size(0, 12);
            this.lbReadyTime.TabIndex = 9;
            // 
            // lbReadyTime1
            // 
            this.lbReadyTime1.AutoSize = true;
            this.lbReadyTime1.Location = new System.Drawing.Point(12, 95);
            this.lbReadyTime1.Name = "lbReadyTime1";
            this.lbReadyTime1.Size = new System.Drawing.Size(95, 15);
            this.lbReadyTime1.TabIndex = 8;
            this.lbReadyTime1.Text = "Ready Time:";
            // 
            // lbServiceAmount
            // 
            this.lbServiceAmount.AutoSize = true;
            this.lbServiceAmount.Location = new System.Drawing.Point(334, 95);
            this.lbServiceAmount.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbServiceAmount.Name = "lbServiceAmount";
            this.lbServiceAmount.Size = new System.Drawing.Size(0, 12);
            this.lbServiceAmount.TabIndex = 7;
            // 
            // lbServiceAmount1
            // 
            this.lbServiceAmount1.AutoSize = true;
            this.lbServiceAmount1.Location = new System.Drawing.Point(229, 95);
            this.lbServiceAmount1.Name = "lbServiceAmount1";
            this.lbServiceAmount1.Size = new System.Drawing.Size(127, 15);
            this.lbServiceAmount1.TabIndex = 6;
            this.lbServiceAmount1.Text = "Service Amount:";
            // 
            // lbDeliveryCharge
            // 
            this.lbDeliveryCharge.AutoSize = true;
            this.lbDeliveryCharge.Location = new System.Drawing.Point(334, 121);
            this.lbDeliveryCharge.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbDeliveryCharge.Name = "lbDeliveryCharge";
            this.lbDeliveryCharge.Size = new System.Drawing.Size(0, 12);
            this.lbDeliveryCharge.TabIndex = 5;
            // 
            // lbDeliveryCharge1
            // 
            this.lbDeliveryCharge1.AutoSize = true;
            this.lbDeliveryCharge1.Location = new System.Drawing.Point(229, 121);
            this.lbDeliveryCharge1.Name = "lbDeliveryCharge1";
            this.lbDeliveryCharge1.Size = new System.Drawing.Size(135, 15);
            this.lbDeliveryCharge1.TabIndex = 4;
            this.lbDeliveryCharge1.Text = "Delivery Charge:";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new System.Drawing.Point(88, 173);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(0, 15);
            this.lbAddress.TabIndex = 3;
            // 
            // lbAddress1
            // 
            this.lbAddress1.AutoSize = true;
            this.lbAddress1.Location = new System.Drawing.Point(12, 173);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(79, 15);
            this.lbAddress1.TabIndex = 2;
            this.lbAddress1.Text = "Address :";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(6, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 60);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(6, 212);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(110, 60);
            this.btnDel.TabIndex = 13;
            this.btnDel.Text = "Cancel Order";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDeleteClick);
            // 
            // btnPay
            // 
            this.btnPay.Location = new System.Drawing.Point(6, 83);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(110, 60);
            this.btnPay.TabIndex = 27;
            this.btnPay.Text = "Check Out";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Visible = false;
            this.btnPay.Click += new System.EventHandler(this.BtnPayClick);
            // 
            // gbOP
            // 
            this.gbOP.Controls.Add(this.btnDel);
            this.gbOP.Controls.Add(this.btnPay);
            this.gbOP.Controls.Add(this.btnPrint);
            this.gbOP.Controls.Add(this.btnOK);
            this.gbOP.Location = new System.Drawing.Point(400, 3);
            this.gbOP.Name = "gbOP";
            this.gbOP.Size = new System.Drawing.Size(126, 312);
            this.gbOP.TabIndex = 28;
            this.gbOP.TabStop = false;
            this.gbOP.Text = "Operator";
            // 
            // btCustomerReceived
            // 
            this.btCustomerReceived.Location = new System.Drawing.Point(722, 3);
            this.btCustomerReceived.Name = "btCustomerReceived";
            this.btCustomerReceived.Size = new System.Drawing.Size(75, 45);
            this.btCustomerReceived.TabIndex = 29;
            this.btCustomerReceived.Text = "Customer Receive Order";
            this.btCustomerReceived.UseVisualStyleBackColor = true;
            this.btCustomerReceived.Click += new System.EventHandler(this.BtCustomerReceivedClick);
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(2, 552);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(1013, 210);
            this.softKeyBoard1.TabIndex = 25;
            this.softKeyBoard1.Visible = false;
            // 
            // timerSB
            // 
            this.timerSB.Interval = 600;
            this.timerSB.Tick += new System.EventHandler(this.TimerSbTick);
            // 
            // gbMenu
            // 
            this.gbMenu.Controls.Add(this.lvMenu);
            this.gbMenu.Location = new System.Drawing.Point(0, 268);
            this.gbMenu.Name = "gbMenu";
            this.gbMenu.Size = new System.Drawing.Size(391, 492);
            this.gbMenu.TabIndex = 17;
            this.gbMenu.TabStop = false;
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(4, 15);
            this.lvMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 471);
            this.lvMenu.TabIndex = 0;
            // 
            // gbCouponDetail
            // 
            this.gbCouponDetail.Controls.Add(this.lblCouponDetail);
            this.gbCouponDetail.Location = new System.Drawing.Point(1, 201);
            this.gbCouponDetail.Name = "gbCouponDetail";
            this.gbCouponDetail.Size = new System.Drawing.Size(390, 70);
            this.gbCouponDetail.TabIndex = 30;
            this.gbCouponDetail.TabStop = false;
            this.gbCouponDetail.Text = "Coupon Detail";
            // 
            // lblCouponDetail
            // 
            this.lblCouponDetail.AutoSize = true;
            this.lblCouponDetail.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCouponDetail.Location = new System.Drawing.Point(29, 26);
            this.lblCouponDetail.Name = "lblCouponDetail";
            this.lblCouponDetail.Size = new System.Drawing.Size(153, 31);
            this.lblCouponDetail.TabIndex = 15;
            this.lblCouponDetail.Text = "No Coupon";
            // 
            // GetOrdersForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.gbCouponDetail);
            this.Controls.Add(this.btCustomerReceived);
            this.Controls.Add(this.gbOP);
            this.Controls.Add(this.softKeyBoard1);
            this.Controls.Add(this.gbCondition);
            this.Controls.Add(this.gbOrderDetail);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.OrderGrid);
            this.Controls.Add(this.gbMenu);
            this.Controls.Add(this.btnKB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GetOrdersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GetOrdersFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.OrderGrid)).EndInit();
            this.gbCondition.ResumeLayout(false);
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbPhone.ResumeLayout(false);
            this.gbPhone.PerformLayout();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.gbOrderType.ResumeLayout(false);
            this.gbOrderID.ResumeLayout(false);
            this.gbOrderID.PerformLayout();
            this.gbTime.ResumeLayout(false);
            this.gbOrderDetail.ResumeLayout(false);
            this.gbOrderDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbOP.ResumeLayout(false);
            this.gbMenu.ResumeLayout(false);
            this.gbCouponDetail.ResumeLayout(false);
            this.gbCouponDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView OrderGrid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.GroupBox gbOrderDetail;
        private System.Windows.Forms.Button btnWeb;
        private System.Windows.Forms.Label lbReadyTime;
        private System.Windows.Forms.Label lbReadyTime1;
        private System.Windows.Forms.Label lbServiceAmount;
        private System.Windows.Forms.Label lbServiceAmount1;
        private System.Windows.Forms.Label lbDeliveryCharge;
        private System.Windows.Forms.Label lbDeliveryCharge1;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbAddress1;
        private System.Windows.Forms.GroupBox gbTime;
        private System.Windows.Forms.GroupBox gbOrderType;
        private System.Windows.Forms.ComboBox cb_OrderType;
        private System.Windows.Forms.GroupBox gbAddress;
        private EposControl.AutoCompleteTextBox tbAddress;
        private System.Windows.Forms.GroupBox gbName;
        private EposControl.STextBox tbName;
        private System.Windows.Forms.GroupBox gbPhone;
        private EposControl.STextBox tbPhone;
        private System.Windows.Forms.GroupBox gbOrderID;
        private EposControl.STextBox tborder;
        private System.Windows.Forms.Button bt_Search;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnKB;
        private EposControl.SoftKeyBoard softKeyBoard1;
        private System.Windows.Forms.Button btndelOrder;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cb_Year;
        private System.Windows.Forms.ComboBox cb_Month;
        private System.Windows.Forms.ComboBox cb_Day;
        private System.Windows.Forms.Label lbCancel;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnUnPaid;
        private System.Windows.Forms.Label lbRefenceNumber;
        private System.Windows.Forms.Label lbRefenceNumber1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Button btnBusiness;
        private System.Windows.Forms.GroupBox gbOP;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbPosName;
        private System.Windows.Forms.Label lbPosName1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btCustomerReceived;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Pos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IndayNum;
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
        private System.Windows.Forms.Timer timerSB;
        private System.Windows.Forms.GroupBox gbMenu;
        private EposControl.ShowMenuControl lvMenu;
        private System.Windows.Forms.GroupBox gbCouponDetail;
        private System.Windows.Forms.Label lblCouponDetail;
        private System.Windows.Forms.Label lbTableName;
        private System.Windows.Forms.Label lbTableTitle;
    }
}
