namespace Epos_old.Forms
{
    partial class CashForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbStaff = new System.Windows.Forms.Label();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.lbCustomerExtra = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lvPrice = new System.Windows.Forms.ListView();
            this.ColHead = new System.Windows.Forms.ColumnHeader();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColCount = new System.Windows.Forms.ColumnHeader();
            this.gbQuickCash = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnM5 = new System.Windows.Forms.Button();
            this.btnM10 = new System.Windows.Forms.Button();
            this.btnM20 = new System.Windows.Forms.Button();
            this.btnM50 = new System.Windows.Forms.Button();
            this.btnM100 = new System.Windows.Forms.Button();
            this.btnFull = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.btnMClear = new System.Windows.Forms.Button();
            this.gbCashType = new System.Windows.Forms.GroupBox();
            this.btnVoucher = new System.Windows.Forms.Button();
            this.btnCreditCard = new System.Windows.Forms.Button();
            this.btnCustomerCredit = new System.Windows.Forms.Button();
            this.btnJustEat = new System.Windows.Forms.Button();
            this.gbDC = new System.Windows.Forms.GroupBox();
            this.btnSetDC = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.gbOperation = new System.Windows.Forms.GroupBox();
            this.btnUseCoupon = new System.Windows.Forms.Button();
            this.btnTime = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDisCount = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnPayDc = new System.Windows.Forms.Button();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lvPay = new System.Windows.Forms.ListView();
            this.btnSendMessage = new System.Windows.Forms.Button();
            this.btRecharge = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSendText = new System.Windows.Forms.Button();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.btnSub = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.gbQuickCash.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gbCashType.SuspendLayout();
            this.gbDC.SuspendLayout();
            this.gbOperation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.lbStaff);
            this.panel2.Controls.Add(this.lbCustomer);
            this.panel2.Controls.Add(this.lbCustomerExtra);
            this.panel2.Controls.Add(this.lbTime);
            this.panel2.Location = new System.Drawing.Point(415, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 97);
            this.panel2.TabIndex = 33;
            // 
            // lbStaff
            // 
            this.lbStaff.BackColor = System.Drawing.Color.Black;
            this.lbStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbStaff.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbStaff.Location = new System.Drawing.Point(245, 58);
            this.lbStaff.Name = "lbStaff";
            this.lbStaff.Size = new System.Drawing.Size(70, 35);
            this.lbStaff.TabIndex = 4;
            this.lbStaff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCustomer
            // 
            this.lbCustomer.BackColor = System.Drawing.SystemColors.Desktop;
            this.lbCustomer.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbCustomer.Location = new System.Drawing.Point(3, 0);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(240, 65);
            this.lbCustomer.TabIndex = 0;
            // 
            // lbCustomerExtra
            // 
            this.lbCustomerExtra.BackColor = System.Drawing.Color.DarkCyan;
            this.lbCustomerExtra.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbCustomerExtra.Location = new System.Drawing.Point(3, 65);
            this.lbCustomerExtra.Name = "lbCustomerExtra";
            this.lbCustomerExtra.Size = new System.Drawing.Size(240, 28);
            this.lbCustomerExtra.TabIndex = 1;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Black;
            this.lbTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbTime.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbTime.Location = new System.Drawing.Point(245, 2);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(70, 35);
            this.lbTime.TabIndex = 2;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lvPrice.Location = new System.Drawing.Point(9, 541);
            this.lvPrice.MultiSelect = false;
            this.lvPrice.Name = "lvPrice";
            this.lvPrice.Size = new System.Drawing.Size(385, 222);
            this.lvPrice.TabIndex = 34;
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
            // gbQuickCash
            // 
            this.gbQuickCash.Controls.Add(this.flowLayoutPanel2);
            this.gbQuickCash.Location = new System.Drawing.Point(758, 108);
            this.gbQuickCash.Name = "gbQuickCash";
            this.gbQuickCash.Size = new System.Drawing.Size(237, 220);
            this.gbQuickCash.TabIndex = 36;
            this.gbQuickCash.TabStop = false;
            this.gbQuickCash.Text = "Pay by cash";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnM5);
            this.flowLayoutPanel2.Controls.Add(this.btnM10);
            this.flowLayoutPanel2.Controls.Add(this.btnM20);
            this.flowLayoutPanel2.Controls.Add(this.btnM50);
            this.flowLayoutPanel2.Controls.Add(this.btnM100);
            this.flowLayoutPanel2.Controls.Add(this.btnFull);
            this.flowLayoutPanel2.Controls.Add(this.btnInput);
            this.flowLayoutPanel2.Controls.Add(this.btnMClear);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(231, 196);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // btnM5
            // 
            this.btnM5.BackColor = System.Drawing.Color.SeaGreen;
            this.btnM5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnM5.ForeColor = System.Drawing.Color.Gold;
            this.btnM5.Location = new System.Drawing.Point(2, 2);
            this.btnM5.Margin = new System.Windows.Forms.Padding(2);
            this.btnM5.Name = "btnM5";
            this.btnM5.Size = new System.Drawing.Size(110, 44);
            this.btnM5.TabIndex = 2;
            this.btnM5.Text = "5";
            this.btnM5.UseVisualStyleBackColor = false;
            this.btnM5.Click += new System.EventHandler(this.BtnMNumClick);
            // 
            // btnM10
            // 
            this.btnM10.BackColor = System.Drawing.Color.SeaGreen;
            this.btnM10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnM10.ForeColor = System.Drawing.Color.Gold;
            this.btnM10.Location = new System.Drawing.Point(116, 2);
            this.btnM10.Margin = new System.Windows.Forms.Padding(2);
            this.btnM10.Name = "btnM10";
            this.btnM10.Size = new System.Drawing.Size(110, 44);
            this.btnM10.TabIndex = 3;
            this.btnM10.Text = "10";
            this.btnM10.UseVisualStyleBackColor = false;
            this.btnM10.Click += new System.EventHandler(this.BtnMNumClick);
            // 
            // btnM20
            // 
            this.btnM20.BackColor = System.Drawing.Color.SeaGreen;
            this.btnM20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnM20.ForeColor = System.Drawing.Color.Gold;
            this.btnM20.Location = new System.Drawing.Point(2, 50);
            this.btnM20.Margin = new System.Windows.Forms.Padding(2);
            this.btnM20.Name = "btnM20";
            this.btnM20.Size = new System.Drawing.Size(110, 44);
            this.btnM20.TabIndex = 4;
            this.btnM20.Text = "20";
            this.btnM20.UseVisualStyleBackColor = false;
            this.btnM20.Click += new System.EventHandler(this.BtnMNumClick);
            // 
            // btnM50
            // 
            this.btnM50.BackColor = System.Drawing.Color.SeaGreen;
            this.btnM50.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnM50.ForeColor = System.Drawing.Color.Gold;
            this.btnM50.Location = new System.Drawing.Point(116, 50);
            this.btnM50.Margin = new System.Windows.Forms.Padding(2);
            this.btnM50.Name = "btnM50";
            this.btnM50.Size = new System.Drawing.Size(110, 44);
            this.btnM50.TabIndex = 5;
            this.btnM50.Text = "50";
            this.btnM50.UseVisualStyleBackColor = false;
            this.btnM50.Click += new System.EventHandler(this.BtnMNumClick);
            // 
            // btnM100
            // 
            this.btnM100.BackColor = System.Drawing.Color.SeaGreen;
            this.btnM100.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnM100.ForeColor = System.Drawing.Color.Gold;
            this.btnM100.Location = new System.Drawing.Point(2, 98);
            this.btnM100.Margin = new System.Windows.Forms.Padding(2);
            this.btnM100.Name = "btnM100";
            this.btnM100.Size = new System.Drawing.Size(110, 44);
            this.btnM100.TabIndex = 6;
            this.btnM100.Text = "100";
            this.btnM100.UseVisualStyleBackColor = false;
            this.btnM100.Click += new System.EventHandler(this.BtnMNumClick);
            // 
            // btnFull
            // 
            this.btnFull.BackColor = System.Drawing.Color.SeaGreen;
            this.btnFull.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFull.ForeColor = System.Drawing.Color.Gold;
            this.btnFull.Location = new System.Drawing.Point(116, 98);
            this.btnFull.Margin = new System.Windows.Forms.Padding(2);
            this.btnFull.Name = "btnFull";
            this.btnFull.Size = new System.Drawing.Size(110, 44);
            this.btnFull.TabIndex = 11;
            this.btnFull.Text = "Paid In Full";
            this.btnFull.UseVisualStyleBackColor = false;
            this.btnFull.Click += new System.EventHandler(this.BtnFullClick);
            // 
            // btnInput
            // 
            this.btnInput.BackColor = System.Drawing.Color.SeaGreen;
            this.btnInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInput.ForeColor = System.Drawing.Color.Gold;
            this.btnInput.Location = new System.Drawing.Point(2, 146);
            this.btnInput.Margin = new System.Windows.Forms.Padding(2);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(110, 44);
            this.btnInput.TabIndex = 12;
            this.btnInput.Text = "Number pad";
            this.btnInput.UseVisualStyleBackColor = false;
            this.btnInput.Click += new System.EventHandler(this.BtnInputClick);
            // 
            // btnMClear
            // 
            this.btnMClear.BackColor = System.Drawing.Color.Red;
            this.btnMClear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMClear.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnMClear.Location = new System.Drawing.Point(116, 146);
            this.btnMClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnMClear.Name = "btnMClear";
            this.btnMClear.Size = new System.Drawing.Size(110, 44);
            this.btnMClear.TabIndex = 7;
            this.btnMClear.Text = "CLEAR";
            this.btnMClear.UseVisualStyleBackColor = false;
            this.btnMClear.Click += new System.EventHandler(this.BtnMClearClick);
            // 
            // gbCashType
            // 
            this.gbCashType.Controls.Add(this.btnVoucher);
            this.gbCashType.Controls.Add(this.btnCreditCard);
            this.gbCashType.Controls.Add(this.btnCustomerCredit);
            this.gbCashType.Controls.Add(this.btnJustEat);
            this.gbCashType.Location = new System.Drawing.Point(761, 334);
            this.gbCashType.Name = "gbCashType";
            this.gbCashType.Size = new System.Drawing.Size(237, 125);
            this.gbCashType.TabIndex = 37;
            this.gbCashType.TabStop = false;
            this.gbCashType.Text = "Pay Type";
            // 
            // btnVoucher
            // 
            this.btnVoucher.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnVoucher.ForeColor = System.Drawing.Color.White;
            this.btnVoucher.Location = new System.Drawing.Point(131, 68);
            this.btnVoucher.Name = "btnVoucher";
            this.btnVoucher.Size = new System.Drawing.Size(100, 45);
            this.btnVoucher.TabIndex = 14;
            this.btnVoucher.Text = "Points";
            this.btnVoucher.UseVisualStyleBackColor = false;
            this.btnVoucher.Click += new System.EventHandler(this.BtnVoucherClick);
            // 
            // btnCreditCard
            // 
            this.btnCreditCard.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnCreditCard.ForeColor = System.Drawing.Color.White;
            this.btnCreditCard.Location = new System.Drawing.Point(7, 68);
            this.btnCreditCard.Name = "btnCreditCard";
            this.btnCreditCard.Size = new System.Drawing.Size(100, 45);
            this.btnCreditCard.TabIndex = 13;
            this.btnCreditCard.Text = "Credit Card";
            this.btnCreditCard.UseVisualStyleBackColor = false;
            this.btnCreditCard.Click += new System.EventHandler(this.BtnCreditCardClick);
            // 
            // btnCustomerCredit
            // 
            this.btnCustomerCredit.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnCustomerCredit.Enabled = false;
            this.btnCustomerCredit.ForeColor = System.Drawing.Color.White;
            this.btnCustomerCredit.Location = new System.Drawing.Point(7, 17);
            this.btnCustomerCredit.Name = "btnCustomerCredit";
            this.btnCustomerCredit.Size = new System.Drawing.Size(100, 45);
            this.btnCustomerCredit.TabIndex = 12;
            this.btnCustomerCredit.Text = "Customer Credit";
            this.btnCustomerCredit.UseVisualStyleBackColor = false;
            this.btnCustomerCredit.Click += new System.EventHandler(this.BtnCustomerCreditClick);
            // 
            // btnJustEat
            // 
            this.btnJustEat.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnJustEat.ForeColor = System.Drawing.Color.White;
            this.btnJustEat.Location = new System.Drawing.Point(129, 17);
            this.btnJustEat.Name = "btnJustEat";
            this.btnJustEat.Size = new System.Drawing.Size(100, 45);
            this.btnJustEat.TabIndex = 11;
            this.btnJustEat.Text = "JustEat";
            this.btnJustEat.UseVisualStyleBackColor = false;
            this.btnJustEat.Click += new System.EventHandler(this.BtnJustEatClick);
            // 
            // gbDC
            // 
            this.gbDC.Controls.Add(this.btnAdd);
            this.gbDC.Controls.Add(this.btnSub);
            this.gbDC.Controls.Add(this.btnSetDC);
            this.gbDC.Controls.Add(this.btnFree);
            this.gbDC.Location = new System.Drawing.Point(761, 481);
            this.gbDC.Name = "gbDC";
            this.gbDC.Size = new System.Drawing.Size(237, 133);
            this.gbDC.TabIndex = 38;
            this.gbDC.TabStop = false;
            this.gbDC.Text = "Delivery Charge";
            // 
            // btnSetDC
            // 
            this.btnSetDC.BackColor = System.Drawing.Color.Red;
            this.btnSetDC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSetDC.ForeColor = System.Drawing.Color.White;
            this.btnSetDC.Location = new System.Drawing.Point(129, 74);
            this.btnSetDC.Name = "btnSetDC";
            this.btnSetDC.Size = new System.Drawing.Size(100, 45);
            this.btnSetDC.TabIndex = 3;
            this.btnSetDC.Text = "Set Delivery Charge";
            this.btnSetDC.UseVisualStyleBackColor = false;
            this.btnSetDC.Click += new System.EventHandler(this.BtnSetDcClick);
            // 
            // btnFree
            // 
            this.btnFree.BackColor = System.Drawing.Color.Red;
            this.btnFree.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFree.ForeColor = System.Drawing.Color.White;
            this.btnFree.Location = new System.Drawing.Point(6, 74);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(100, 45);
            this.btnFree.TabIndex = 2;
            this.btnFree.Text = "Free";
            this.btnFree.UseVisualStyleBackColor = false;
            this.btnFree.Click += new System.EventHandler(this.BtnFreeClick);
            // 
            // gbOperation
            // 
            this.gbOperation.Controls.Add(this.btnUseCoupon);
            this.gbOperation.Controls.Add(this.btnTime);
            this.gbOperation.Controls.Add(this.btnPrint);
            this.gbOperation.Controls.Add(this.btnDisCount);
            this.gbOperation.Location = new System.Drawing.Point(758, 620);
            this.gbOperation.Name = "gbOperation";
            this.gbOperation.Size = new System.Drawing.Size(237, 130);
            this.gbOperation.TabIndex = 39;
            this.gbOperation.TabStop = false;
            this.gbOperation.Text = "Operation";
            // 
            // btnUseCoupon
            // 
            this.btnUseCoupon.Location = new System.Drawing.Point(129, 73);
            this.btnUseCoupon.Name = "btnUseCoupon";
            this.btnUseCoupon.Size = new System.Drawing.Size(100, 45);
            this.btnUseCoupon.TabIndex = 15;
            this.btnUseCoupon.Text = "Use Coupon";
            this.btnUseCoupon.UseVisualStyleBackColor = true;
            this.btnUseCoupon.Click += new System.EventHandler(this.btnUseCoupon_Click);
            // 
            // btnTime
            // 
            this.btnTime.Location = new System.Drawing.Point(6, 20);
            this.btnTime.Margin = new System.Windows.Forms.Padding(10);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(100, 45);
            this.btnTime.TabIndex = 10;
            this.btnTime.Text = "Set Time";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.BtnTimeClick);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Red;
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(129, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 45);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Not Print Order";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // btnDisCount
            // 
            this.btnDisCount.Location = new System.Drawing.Point(7, 73);
            this.btnDisCount.Margin = new System.Windows.Forms.Padding(10);
            this.btnDisCount.Name = "btnDisCount";
            this.btnDisCount.Size = new System.Drawing.Size(100, 45);
            this.btnDisCount.TabIndex = 3;
            this.btnDisCount.Text = "Set Discount";
            this.btnDisCount.UseVisualStyleBackColor = true;
            this.btnDisCount.Click += new System.EventHandler(this.BtnDisCountClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(887, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 66);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "RETURN";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnOK.ForeColor = System.Drawing.Color.Gold;
            this.btnOK.Location = new System.Drawing.Point(415, 645);
            this.btnOK.Margin = new System.Windows.Forms.Padding(10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(129, 98);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // btnPayDc
            // 
            this.btnPayDc.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnPayDc.ForeColor = System.Drawing.Color.White;
            this.btnPayDc.Location = new System.Drawing.Point(631, 620);
            this.btnPayDc.Name = "btnPayDc";
            this.btnPayDc.Size = new System.Drawing.Size(99, 53);
            this.btnPayDc.TabIndex = 42;
            this.btnPayDc.Text = "Pay Delivery Charge";
            this.btnPayDc.UseVisualStyleBackColor = false;
            this.btnPayDc.Click += new System.EventHandler(this.BtnPayDcClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 230;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 75;
            // 
            // lvPay
            // 
            this.lvPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(193)))));
            this.lvPay.BackgroundImageTiled = true;
            this.lvPay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvPay.Font = new System.Drawing.Font("Arial", 12F);
            this.lvPay.FullRowSelect = true;
            this.lvPay.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvPay.Location = new System.Drawing.Point(415, 108);
            this.lvPay.MultiSelect = false;
            this.lvPay.Name = "lvPay";
            this.lvPay.Scrollable = false;
            this.lvPay.Size = new System.Drawing.Size(320, 427);
            this.lvPay.TabIndex = 35;
            this.lvPay.UseCompatibleStateImageBehavior = false;
            this.lvPay.View = System.Windows.Forms.View.Details;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSendMessage.ForeColor = System.Drawing.Color.White;
            this.btnSendMessage.Location = new System.Drawing.Point(631, 689);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(99, 53);
            this.btnSendMessage.TabIndex = 44;
            this.btnSendMessage.Text = "Not Sent Message";
            this.btnSendMessage.UseVisualStyleBackColor = false;
            this.btnSendMessage.Visible = false;
            this.btnSendMessage.Click += new System.EventHandler(this.BtnSendMessageClick);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btRecharge.ForeColor = System.Drawing.Color.White;
            this.btRecharge.Location = new System.Drawing.Point(631, 547);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(99, 53);
            this.btRecharge.TabIndex = 46;
            this.btRecharge.Text = "Use Recharge Card";
            this.btRecharge.UseVisualStyleBackColor = false;
            this.btRecharge.Visible = false;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSendText);
            this.groupBox1.Location = new System.Drawing.Point(415, 555);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(129, 78);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Confirmation";
            // 
            // btnSendText
            // 
            this.btnSendText.BackColor = System.Drawing.Color.Red;
            this.btnSendText.ForeColor = System.Drawing.Color.White;
            this.btnSendText.Location = new System.Drawing.Point(14, 21);
            this.btnSendText.Name = "btnSendText";
            this.btnSendText.Size = new System.Drawing.Size(100, 45);
            this.btnSendText.TabIndex = 14;
            this.btnSendText.Text = "Do not send by text";
            this.btnSendText.UseVisualStyleBackColor = false;
            this.btnSendText.Click += new System.EventHandler(this.btnSendText_Click);
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(9, 4);
            this.lvMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 531);
            this.lvMenu.TabIndex = 45;
            // 
            // btnSub
            // 
            this.btnSub.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSub.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSub.ForeColor = System.Drawing.Color.Gold;
            this.btnSub.Image = ((System.Drawing.Image)(resources.GetObject("btnSub.Image")));
            this.btnSub.Location = new System.Drawing.Point(7, 20);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(100, 45);
            this.btnSub.TabIndex = 4;
            this.btnSub.UseVisualStyleBackColor = false;
            this.btnSub.Click += new System.EventHandler(this.BtnSubClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(318, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAdd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ForeColor = System.Drawing.Color.Gold;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(126, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 45);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // CashForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.lvMenu);
            this.Controls.Add(this.btnSendMessage);
            this.Controls.Add(this.btnPayDc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbOperation);
            this.Controls.Add(this.gbDC);
            this.Controls.Add(this.gbCashType);
            this.Controls.Add(this.gbQuickCash);
            this.Controls.Add(this.lvPay);
            this.Controls.Add(this.lvPrice);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CashForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.panel2.ResumeLayout(false);
            this.gbQuickCash.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.gbCashType.ResumeLayout(false);
            this.gbDC.ResumeLayout(false);
            this.gbOperation.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbStaff;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.Label lbCustomerExtra;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.ListView lvPrice;
        private System.Windows.Forms.ColumnHeader ColHead;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColCount;
        private System.Windows.Forms.GroupBox gbQuickCash;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnM5;
        private System.Windows.Forms.Button btnM10;
        private System.Windows.Forms.Button btnM20;
        private System.Windows.Forms.Button btnM50;
        private System.Windows.Forms.Button btnM100;
        private System.Windows.Forms.Button btnFull;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Button btnMClear;
        private System.Windows.Forms.GroupBox gbCashType;
        private System.Windows.Forms.Button btnVoucher;
        private System.Windows.Forms.Button btnCreditCard;
        private System.Windows.Forms.Button btnCustomerCredit;
        private System.Windows.Forms.Button btnJustEat;
        private System.Windows.Forms.GroupBox gbDC;
        private System.Windows.Forms.Button btnSetDC;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.GroupBox gbOperation;
        private System.Windows.Forms.Button btnTime;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnDisCount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnPayDc;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView lvPay;
        private System.Windows.Forms.Button btnSendMessage;
        private EposControl.ShowMenuControl lvMenu;
        private System.Windows.Forms.Button btnUseCoupon;
        private System.Windows.Forms.Button btRecharge;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSendText;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Button btnAdd;
    }
}
