namespace Epos_Order.Forms
{
    partial class OrderStartForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderStartForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.BtnLoadOrder = new System.Windows.Forms.Button();
            this.btnOrder = new System.Windows.Forms.Button();
            this.gbWeb = new System.Windows.Forms.GroupBox();
            this.lbWeb = new System.Windows.Forms.Label();
            this.btnWeb = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnReport = new System.Windows.Forms.Button();
            this.btnDriver = new System.Windows.Forms.Button();
            this.btnGoogleMap = new System.Windows.Forms.Button();
            this.btnPayOrder = new System.Windows.Forms.Button();
            this.gbPrint = new System.Windows.Forms.GroupBox();
            this.lbPrint = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pnPrinter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDrawControl = new System.Windows.Forms.Button();
            this.lbStaff = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.btnSmsBlocker = new System.Windows.Forms.Button();
            this.btWebOrder = new System.Windows.Forms.Button();
            this.lbStatu = new System.Windows.Forms.Label();
            this.lbStatu1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbOnlineStatu1 = new System.Windows.Forms.Label();
            this.lbOnlineStatu = new System.Windows.Forms.Label();
            this.btEmail = new System.Windows.Forms.Button();
            this.btnTable = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lbrefund = new System.Windows.Forms.Label();
            this.btn_Refund = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRemoteReport = new System.Windows.Forms.Button();
            this.lblHolderName = new System.Windows.Forms.Label();
            this.lblSignUp = new System.Windows.Forms.LinkLabel();
            this.llbAccountNO = new System.Windows.Forms.LinkLabel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.btRecharge = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlAccount2 = new System.Windows.Forms.Panel();
            this.lblWaiterApp = new System.Windows.Forms.LinkLabel();
            this.lblOrderConfirmation = new System.Windows.Forms.LinkLabel();
            this.lblAccountNO2 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDelivery = new System.Windows.Forms.LinkLabel();
            this.lblStoreLocate = new System.Windows.Forms.LinkLabel();
            this.lblMarketing = new System.Windows.Forms.LinkLabel();
            this.lblBankAccount = new System.Windows.Forms.LinkLabel();
            this.lblOnlineOrder = new System.Windows.Forms.LinkLabel();
            this.lblShopInfo = new System.Windows.Forms.LinkLabel();
            this.lblAccountInfo = new System.Windows.Forms.LinkLabel();
            this.picIconArrow2 = new System.Windows.Forms.PictureBox();
            this.btnFeedback = new System.Windows.Forms.Button();
            this.btnQF = new System.Windows.Forms.Button();
            this.btnTA = new System.Windows.Forms.Button();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.picIconArrow = new System.Windows.Forms.PictureBox();
            this.picIconAccount = new System.Windows.Forms.PictureBox();
            this.picMenu = new System.Windows.Forms.PictureBox();
            this.sliderMarketing = new EposControl.SliderControl();
            this.gbWeb.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlAccount2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(909, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 45);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // BtnLoadOrder
            // 
            this.BtnLoadOrder.Location = new System.Drawing.Point(416, 581);
            this.BtnLoadOrder.Name = "BtnLoadOrder";
            this.BtnLoadOrder.Size = new System.Drawing.Size(90, 65);
            this.BtnLoadOrder.TabIndex = 6;
            this.BtnLoadOrder.Text = "Load Operating Order";
            this.BtnLoadOrder.UseVisualStyleBackColor = true;
            this.BtnLoadOrder.Click += new System.EventHandler(this.BtnLoadOrderClick);
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(320, 581);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(90, 65);
            this.btnOrder.TabIndex = 8;
            this.btnOrder.Text = "Recall Order";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.BtnOrderClick);
            // 
            // gbWeb
            // 
            this.gbWeb.Controls.Add(this.lbWeb);
            this.gbWeb.Controls.Add(this.btnWeb);
            this.gbWeb.Location = new System.Drawing.Point(834, 98);
            this.gbWeb.Name = "gbWeb";
            this.gbWeb.Size = new System.Drawing.Size(84, 123);
            this.gbWeb.TabIndex = 44;
            this.gbWeb.TabStop = false;
            this.gbWeb.Text = "Web Order";
            // 
            // lbWeb
            // 
            this.lbWeb.BackColor = System.Drawing.Color.Red;
            this.lbWeb.Location = new System.Drawing.Point(21, 29);
            this.lbWeb.Name = "lbWeb";
            this.lbWeb.Size = new System.Drawing.Size(43, 61);
            this.lbWeb.TabIndex = 42;
            this.lbWeb.Click += new System.EventHandler(this.LbWebClick);
            // 
            // btnWeb
            // 
            this.btnWeb.Location = new System.Drawing.Point(10, 20);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(68, 85);
            this.btnWeb.TabIndex = 0;
            this.btnWeb.UseVisualStyleBackColor = true;
            this.btnWeb.Click += new System.EventHandler(this.LbWebClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(32, 581);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(90, 65);
            this.btnReport.TabIndex = 45;
            this.btnReport.Text = "Shift Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.BtnReportClick);
            // 
            // btnDriver
            // 
            this.btnDriver.Location = new System.Drawing.Point(128, 581);
            this.btnDriver.Name = "btnDriver";
            this.btnDriver.Size = new System.Drawing.Size(90, 65);
            this.btnDriver.TabIndex = 46;
            this.btnDriver.Text = "Driver Station";
            this.btnDriver.UseVisualStyleBackColor = true;
            this.btnDriver.Click += new System.EventHandler(this.BtnDriverClick);
            // 
            // btnGoogleMap
            // 
            this.btnGoogleMap.Location = new System.Drawing.Point(224, 581);
            this.btnGoogleMap.Name = "btnGoogleMap";
            this.btnGoogleMap.Size = new System.Drawing.Size(90, 65);
            this.btnGoogleMap.TabIndex = 47;
            this.btnGoogleMap.Text = "Google Map";
            this.btnGoogleMap.UseVisualStyleBackColor = true;
            this.btnGoogleMap.Click += new System.EventHandler(this.BtnGoogleMapClick);
            // 
            // btnPayOrder
            // 
            this.btnPayOrder.Location = new System.Drawing.Point(896, 581);
            this.btnPayOrder.Name = "btnPayOrder";
            this.btnPayOrder.Size = new System.Drawing.Size(68, 65);
            this.btnPayOrder.TabIndex = 48;
            this.btnPayOrder.Text = "Pay Order";
            this.btnPayOrder.UseVisualStyleBackColor = true;
            this.btnPayOrder.Visible = false;
            this.btnPayOrder.Click += new System.EventHandler(this.BtnPayOrderClick);
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.lbPrint);
            this.gbPrint.Controls.Add(this.btnPrint);
            this.gbPrint.Location = new System.Drawing.Point(936, 166);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(57, 77);
            this.gbPrint.TabIndex = 50;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "Print";
            this.gbPrint.Visible = false;
            // 
            // lbPrint
            // 
            this.lbPrint.BackColor = System.Drawing.Color.LimeGreen;
            this.lbPrint.Location = new System.Drawing.Point(21, 30);
            this.lbPrint.Name = "lbPrint";
            this.lbPrint.Size = new System.Drawing.Size(16, 25);
            this.lbPrint.TabIndex = 42;
            this.lbPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(10, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 45);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // pnPrinter
            // 
            this.pnPrinter.Location = new System.Drawing.Point(858, 367);
            this.pnPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.pnPrinter.Name = "pnPrinter";
            this.pnPrinter.Size = new System.Drawing.Size(100, 0);
            this.pnPrinter.TabIndex = 51;
            // 
            // btnDrawControl
            // 
            this.btnDrawControl.Location = new System.Drawing.Point(512, 581);
            this.btnDrawControl.Name = "btnDrawControl";
            this.btnDrawControl.Size = new System.Drawing.Size(90, 65);
            this.btnDrawControl.TabIndex = 52;
            this.btnDrawControl.Text = "Cash Drawer";
            this.btnDrawControl.UseVisualStyleBackColor = true;
            this.btnDrawControl.Click += new System.EventHandler(this.BtnDrawControlClick);
            // 
            // lbStaff
            // 
            this.lbStaff.BackColor = System.Drawing.Color.Black;
            this.lbStaff.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbStaff.Location = new System.Drawing.Point(924, 96);
            this.lbStaff.Name = "lbStaff";
            this.lbStaff.Size = new System.Drawing.Size(78, 32);
            this.lbStaff.TabIndex = 54;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Black;
            this.lbTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbTime.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbTime.Location = new System.Drawing.Point(924, 128);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(78, 35);
            this.lbTime.TabIndex = 55;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSmsBlocker
            // 
            this.btnSmsBlocker.Location = new System.Drawing.Point(608, 581);
            this.btnSmsBlocker.Name = "btnSmsBlocker";
            this.btnSmsBlocker.Size = new System.Drawing.Size(90, 65);
            this.btnSmsBlocker.TabIndex = 56;
            this.btnSmsBlocker.Text = "Stop SMS to Customer";
            this.btnSmsBlocker.UseVisualStyleBackColor = true;
            this.btnSmsBlocker.Click += new System.EventHandler(this.BtnSmsBlockerClick);
            // 
            // btWebOrder
            // 
            this.btWebOrder.Location = new System.Drawing.Point(512, 663);
            this.btWebOrder.Name = "btWebOrder";
            this.btWebOrder.Size = new System.Drawing.Size(90, 65);
            this.btWebOrder.TabIndex = 57;
            this.btWebOrder.Text = "Create WebOrder";
            this.btWebOrder.UseVisualStyleBackColor = true;
            this.btWebOrder.Visible = false;
            this.btWebOrder.Click += new System.EventHandler(this.BtWebOrderClick);
            // 
            // lbStatu
            // 
            this.lbStatu.AutoSize = true;
            this.lbStatu.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbStatu.Location = new System.Drawing.Point(21, 32);
            this.lbStatu.Name = "lbStatu";
            this.lbStatu.Size = new System.Drawing.Size(79, 15);
            this.lbStatu.TabIndex = 59;
            this.lbStatu.Text = "Connected";
            // 
            // lbStatu1
            // 
            this.lbStatu1.BackColor = System.Drawing.Color.LimeGreen;
            this.lbStatu1.Location = new System.Drawing.Point(123, 31);
            this.lbStatu1.Name = "lbStatu1";
            this.lbStatu1.Size = new System.Drawing.Size(16, 19);
            this.lbStatu1.TabIndex = 60;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbStatu1);
            this.groupBox1.Controls.Add(this.lbStatu);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(838, 258);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 67);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Epos Server Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbOnlineStatu1);
            this.groupBox2.Controls.Add(this.lbOnlineStatu);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(838, 343);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 67);
            this.groupBox2.TabIndex = 62;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Online Status";
            // 
            // lbOnlineStatu1
            // 
            this.lbOnlineStatu1.BackColor = System.Drawing.Color.LimeGreen;
            this.lbOnlineStatu1.Location = new System.Drawing.Point(123, 31);
            this.lbOnlineStatu1.Name = "lbOnlineStatu1";
            this.lbOnlineStatu1.Size = new System.Drawing.Size(16, 19);
            this.lbOnlineStatu1.TabIndex = 60;
            // 
            // lbOnlineStatu
            // 
            this.lbOnlineStatu.AutoSize = true;
            this.lbOnlineStatu.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbOnlineStatu.Location = new System.Drawing.Point(21, 32);
            this.lbOnlineStatu.Name = "lbOnlineStatu";
            this.lbOnlineStatu.Size = new System.Drawing.Size(79, 15);
            this.lbOnlineStatu.TabIndex = 59;
            this.lbOnlineStatu.Text = "Connected";
            // 
            // btEmail
            // 
            this.btEmail.Enabled = false;
            this.btEmail.Location = new System.Drawing.Point(704, 581);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(90, 65);
            this.btEmail.TabIndex = 0;
            this.btEmail.Text = "Connecting Email";
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.BtEmailClick);
            // 
            // btnTable
            // 
            this.btnTable.Location = new System.Drawing.Point(800, 581);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(90, 65);
            this.btnTable.TabIndex = 63;
            this.btnTable.Text = "Table";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(320, 663);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 65);
            this.button1.TabIndex = 64;
            this.button1.Text = "Rewards";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(416, 663);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 65);
            this.button2.TabIndex = 65;
            this.button2.Text = "Sent Message ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbrefund
            // 
            this.lbrefund.BackColor = System.Drawing.Color.Red;
            this.lbrefund.Location = new System.Drawing.Point(21, 29);
            this.lbrefund.Name = "lbrefund";
            this.lbrefund.Size = new System.Drawing.Size(43, 61);
            this.lbrefund.TabIndex = 42;
            this.lbrefund.Click += new System.EventHandler(this.btn_Refund_Click);
            // 
            // btn_Refund
            // 
            this.btn_Refund.Location = new System.Drawing.Point(10, 20);
            this.btn_Refund.Name = "btn_Refund";
            this.btn_Refund.Size = new System.Drawing.Size(68, 85);
            this.btn_Refund.TabIndex = 0;
            this.btn_Refund.UseVisualStyleBackColor = true;
            this.btn_Refund.Click += new System.EventHandler(this.btn_Refund_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(198, 96);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(630, 419);
            this.flowLayoutPanel1.TabIndex = 49;
            this.flowLayoutPanel1.Click += new System.EventHandler(this.flowLayoutPanel1_Click);
            // 
            // btnRemoteReport
            // 
            this.btnRemoteReport.Location = new System.Drawing.Point(32, 663);
            this.btnRemoteReport.Name = "btnRemoteReport";
            this.btnRemoteReport.Size = new System.Drawing.Size(90, 65);
            this.btnRemoteReport.TabIndex = 66;
            this.btnRemoteReport.Text = "Z-reading";
            this.btnRemoteReport.UseVisualStyleBackColor = true;
            this.btnRemoteReport.Click += new System.EventHandler(this.btnRemoteReport_Click);
            // 
            // lblHolderName
            // 
            this.lblHolderName.AutoSize = true;
            this.lblHolderName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHolderName.Font = new System.Drawing.Font("宋体", 10F);
            this.lblHolderName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblHolderName.Location = new System.Drawing.Point(37, 36);
            this.lblHolderName.Name = "lblHolderName";
            this.lblHolderName.Size = new System.Drawing.Size(98, 17);
            this.lblHolderName.TabIndex = 68;
            this.lblHolderName.Text = "HolderName";
            this.lblHolderName.UseMnemonic = false;
            // 
            // lblSignUp
            // 
            this.lblSignUp.AutoSize = true;
            this.lblSignUp.Font = new System.Drawing.Font("宋体", 10F);
            this.lblSignUp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblSignUp.LinkColor = System.Drawing.Color.Black;
            this.lblSignUp.Location = new System.Drawing.Point(36, 36);
            this.lblSignUp.Name = "lblSignUp";
            this.lblSignUp.Size = new System.Drawing.Size(71, 17);
            this.lblSignUp.TabIndex = 67;
            this.lblSignUp.TabStop = true;
            this.lblSignUp.Text = "Sign Up";
            this.lblSignUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSignUp_LinkClicked);
            // 
            // llbAccountNO
            // 
            this.llbAccountNO.AutoSize = true;
            this.llbAccountNO.Font = new System.Drawing.Font("宋体", 10F);
            this.llbAccountNO.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llbAccountNO.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.llbAccountNO.Location = new System.Drawing.Point(12, 9);
            this.llbAccountNO.Name = "llbAccountNO";
            this.llbAccountNO.Size = new System.Drawing.Size(107, 17);
            this.llbAccountNO.TabIndex = 67;
            this.llbAccountNO.TabStop = true;
            this.llbAccountNO.Text = "Account NO.";
            this.llbAccountNO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbAccountNO_LinkClicked);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 10000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // btRecharge
            // 
            this.btRecharge.Location = new System.Drawing.Point(128, 663);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(90, 65);
            this.btRecharge.TabIndex = 75;
            this.btRecharge.Text = "Recharge Card";
            this.btRecharge.UseVisualStyleBackColor = true;
            this.btRecharge.Visible = false;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 10F);
            this.label20.ForeColor = System.Drawing.Color.Gray;
            this.label20.Location = new System.Drawing.Point(335, 34);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(142, 19);
            this.label20.TabIndex = 78;
            this.label20.Text = "+44 121 496 0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(335, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 19);
            this.label6.TabIndex = 77;
            this.label6.Text = "+353 1 555 0100";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(544, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 19);
            this.label1.TabIndex = 80;
            this.label1.Text = "Saturday - Sunday  13:30pm - 00:00am";
            this.label1.UseMnemonic = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(545, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(287, 19);
            this.label2.TabIndex = 79;
            this.label2.Text = "Monday - Friday   10:00am - 00:00am";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(293, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 19);
            this.label3.TabIndex = 83;
            this.label3.Text = "UK";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(293, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 19);
            this.label4.TabIndex = 82;
            this.label4.Text = "IRE";
            // 
            // pnlAccount2
            // 
            this.pnlAccount2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlAccount2.Controls.Add(this.lblWaiterApp);
            this.pnlAccount2.Controls.Add(this.lblOrderConfirmation);
            this.pnlAccount2.Controls.Add(this.lblAccountNO2);
            this.pnlAccount2.Controls.Add(this.pictureBox1);
            this.pnlAccount2.Controls.Add(this.lblDelivery);
            this.pnlAccount2.Controls.Add(this.lblStoreLocate);
            this.pnlAccount2.Controls.Add(this.lblMarketing);
            this.pnlAccount2.Controls.Add(this.lblBankAccount);
            this.pnlAccount2.Controls.Add(this.lblOnlineOrder);
            this.pnlAccount2.Controls.Add(this.lblShopInfo);
            this.pnlAccount2.Controls.Add(this.lblAccountInfo);
            this.pnlAccount2.Controls.Add(this.picIconArrow2);
            this.pnlAccount2.Location = new System.Drawing.Point(6, 57);
            this.pnlAccount2.Name = "pnlAccount2";
            this.pnlAccount2.Size = new System.Drawing.Size(164, 310);
            this.pnlAccount2.TabIndex = 91;
            this.pnlAccount2.Visible = false;
            // 
            // lblWaiterApp
            // 
            this.lblWaiterApp.AutoSize = true;
            this.lblWaiterApp.Font = new System.Drawing.Font("宋体", 10F);
            this.lblWaiterApp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblWaiterApp.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblWaiterApp.Location = new System.Drawing.Point(11, 274);
            this.lblWaiterApp.Name = "lblWaiterApp";
            this.lblWaiterApp.Size = new System.Drawing.Size(98, 17);
            this.lblWaiterApp.TabIndex = 74;
            this.lblWaiterApp.TabStop = true;
            this.lblWaiterApp.Text = "Waiter App";
            this.lblWaiterApp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWaiterApp_LinkClicked);
            // 
            // lblOrderConfirmation
            // 
            this.lblOrderConfirmation.AutoSize = true;
            this.lblOrderConfirmation.Font = new System.Drawing.Font("宋体", 10F);
            this.lblOrderConfirmation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblOrderConfirmation.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblOrderConfirmation.Location = new System.Drawing.Point(10, 246);
            this.lblOrderConfirmation.Name = "lblOrderConfirmation";
            this.lblOrderConfirmation.Size = new System.Drawing.Size(170, 17);
            this.lblOrderConfirmation.TabIndex = 73;
            this.lblOrderConfirmation.TabStop = true;
            this.lblOrderConfirmation.Text = "Order Confirmation";
            this.lblOrderConfirmation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOrderConfirmation_LinkClicked);
            // 
            // lblAccountNO2
            // 
            this.lblAccountNO2.AutoSize = true;
            this.lblAccountNO2.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAccountNO2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblAccountNO2.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lblAccountNO2.Location = new System.Drawing.Point(10, 15);
            this.lblAccountNO2.Name = "lblAccountNO2";
            this.lblAccountNO2.Size = new System.Drawing.Size(107, 17);
            this.lblAccountNO2.TabIndex = 72;
            this.lblAccountNO2.TabStop = true;
            this.lblAccountNO2.Text = "Account NO.";
            this.lblAccountNO2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAccountNO2_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(191, 2);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // lblDelivery
            // 
            this.lblDelivery.AutoSize = true;
            this.lblDelivery.Font = new System.Drawing.Font("宋体", 10F);
            this.lblDelivery.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblDelivery.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblDelivery.Location = new System.Drawing.Point(10, 219);
            this.lblDelivery.Name = "lblDelivery";
            this.lblDelivery.Size = new System.Drawing.Size(143, 17);
            this.lblDelivery.TabIndex = 67;
            this.lblDelivery.TabStop = true;
            this.lblDelivery.Text = "Delivery Charge";
            this.lblDelivery.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDelivery_LinkClicked);
            // 
            // lblStoreLocate
            // 
            this.lblStoreLocate.AutoSize = true;
            this.lblStoreLocate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblStoreLocate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblStoreLocate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblStoreLocate.Location = new System.Drawing.Point(10, 191);
            this.lblStoreLocate.Name = "lblStoreLocate";
            this.lblStoreLocate.Size = new System.Drawing.Size(134, 17);
            this.lblStoreLocate.TabIndex = 67;
            this.lblStoreLocate.TabStop = true;
            this.lblStoreLocate.Text = "Store Location";
            this.lblStoreLocate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblStoreLocate_LinkClicked);
            // 
            // lblMarketing
            // 
            this.lblMarketing.AutoSize = true;
            this.lblMarketing.Font = new System.Drawing.Font("宋体", 10F);
            this.lblMarketing.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblMarketing.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblMarketing.Location = new System.Drawing.Point(10, 162);
            this.lblMarketing.Name = "lblMarketing";
            this.lblMarketing.Size = new System.Drawing.Size(188, 17);
            this.lblMarketing.TabIndex = 67;
            this.lblMarketing.TabStop = true;
            this.lblMarketing.Text = "Marketing Automation";
            this.lblMarketing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMarketing_LinkClicked);
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.AutoSize = true;
            this.lblBankAccount.Font = new System.Drawing.Font("宋体", 10F);
            this.lblBankAccount.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblBankAccount.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblBankAccount.Location = new System.Drawing.Point(10, 133);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Size = new System.Drawing.Size(125, 17);
            this.lblBankAccount.TabIndex = 67;
            this.lblBankAccount.TabStop = true;
            this.lblBankAccount.Text = "Bank Accounts";
            this.lblBankAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBankAccount_LinkClicked);
            // 
            // lblOnlineOrder
            // 
            this.lblOnlineOrder.AutoSize = true;
            this.lblOnlineOrder.Font = new System.Drawing.Font("宋体", 10F);
            this.lblOnlineOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblOnlineOrder.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblOnlineOrder.Location = new System.Drawing.Point(10, 104);
            this.lblOnlineOrder.Name = "lblOnlineOrder";
            this.lblOnlineOrder.Size = new System.Drawing.Size(143, 17);
            this.lblOnlineOrder.TabIndex = 67;
            this.lblOnlineOrder.TabStop = true;
            this.lblOnlineOrder.Text = "Online Ordering";
            this.lblOnlineOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOnlineOrder_LinkClicked);
            // 
            // lblShopInfo
            // 
            this.lblShopInfo.AutoSize = true;
            this.lblShopInfo.Font = new System.Drawing.Font("宋体", 10F);
            this.lblShopInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblShopInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblShopInfo.Location = new System.Drawing.Point(10, 75);
            this.lblShopInfo.Name = "lblShopInfo";
            this.lblShopInfo.Size = new System.Drawing.Size(53, 17);
            this.lblShopInfo.TabIndex = 67;
            this.lblShopInfo.TabStop = true;
            this.lblShopInfo.Text = "Store";
            this.lblShopInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblShopInfo_LinkClicked);
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.AutoSize = true;
            this.lblAccountInfo.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAccountInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblAccountInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblAccountInfo.Location = new System.Drawing.Point(10, 46);
            this.lblAccountInfo.Name = "lblAccountInfo";
            this.lblAccountInfo.Size = new System.Drawing.Size(143, 17);
            this.lblAccountInfo.TabIndex = 67;
            this.lblAccountInfo.TabStop = true;
            this.lblAccountInfo.Text = "Account Setting";
            this.lblAccountInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAccountInfo_LinkClicked);
            // 
            // picIconArrow2
            // 
            this.picIconArrow2.Image = global::Epos_Order.Properties.Resources.xialaanniu_031;
            this.picIconArrow2.Location = new System.Drawing.Point(136, 15);
            this.picIconArrow2.Name = "picIconArrow2";
            this.picIconArrow2.Size = new System.Drawing.Size(14, 14);
            this.picIconArrow2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIconArrow2.TabIndex = 72;
            this.picIconArrow2.TabStop = false;
            this.picIconArrow2.Click += new System.EventHandler(this.picIconArrow2_Click);
            // 
            // btnFeedback
            // 
            this.btnFeedback.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFeedback.ForeColor = System.Drawing.Color.Red;
            this.btnFeedback.Location = new System.Drawing.Point(224, 663);
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.Size = new System.Drawing.Size(90, 65);
            this.btnFeedback.TabIndex = 92;
            this.btnFeedback.Text = "Tech Support";
            this.btnFeedback.UseVisualStyleBackColor = true;
            this.btnFeedback.Click += new System.EventHandler(this.btnFeedback_Click);
            // 
            // btnQF
            // 
            this.btnQF.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnQF.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnQF.Image = ((System.Drawing.Image)(resources.GetObject("btnQF.Image")));
            this.btnQF.Location = new System.Drawing.Point(50, 436);
            this.btnQF.Name = "btnQF";
            this.btnQF.Size = new System.Drawing.Size(120, 90);
            this.btnQF.TabIndex = 85;
            this.btnQF.UseVisualStyleBackColor = false;
            this.btnQF.Click += new System.EventHandler(this.BtnQfClick);
            // 
            // btnTA
            // 
            this.btnTA.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnTA.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTA.Image = ((System.Drawing.Image)(resources.GetObject("btnTA.Image")));
            this.btnTA.Location = new System.Drawing.Point(50, 113);
            this.btnTA.Name = "btnTA";
            this.btnTA.Size = new System.Drawing.Size(120, 90);
            this.btnTA.TabIndex = 84;
            this.btnTA.UseVisualStyleBackColor = false;
            this.btnTA.Click += new System.EventHandler(this.BtnTaClick);
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.picBoxLogo.Image = global::Epos_Order.Properties.Resources.logo2;
            this.picBoxLogo.Location = new System.Drawing.Point(183, 5);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(80, 49);
            this.picBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxLogo.TabIndex = 81;
            this.picBoxLogo.TabStop = false;
            // 
            // picIconArrow
            // 
            this.picIconArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picIconArrow.Image = global::Epos_Order.Properties.Resources.xialaanniu_03;
            this.picIconArrow.ImageLocation = "";
            this.picIconArrow.Location = new System.Drawing.Point(99, 9);
            this.picIconArrow.Name = "picIconArrow";
            this.picIconArrow.Size = new System.Drawing.Size(14, 14);
            this.picIconArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIconArrow.TabIndex = 72;
            this.picIconArrow.TabStop = false;
            this.picIconArrow.Click += new System.EventHandler(this.llbAccountNO_LinkClicked);
            // 
            // picIconAccount
            // 
            this.picIconAccount.Image = global::Epos_Order.Properties.Resources.xiala_03;
            this.picIconAccount.Location = new System.Drawing.Point(12, 34);
            this.picIconAccount.Name = "picIconAccount";
            this.picIconAccount.Size = new System.Drawing.Size(18, 18);
            this.picIconAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIconAccount.TabIndex = 71;
            this.picIconAccount.TabStop = false;
            // 
            // picMenu
            // 
            this.picMenu.Image = global::Epos_Order.Properties.Resources._8__登录_未展开__01;
            this.picMenu.Location = new System.Drawing.Point(-5, -7);
            this.picMenu.Name = "picMenu";
            this.picMenu.Size = new System.Drawing.Size(895, 67);
            this.picMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMenu.TabIndex = 73;
            this.picMenu.TabStop = false;
            // 
            // sliderMarketing
            // 
            this.sliderMarketing.Location = new System.Drawing.Point(837, 416);
            this.sliderMarketing.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sliderMarketing.Name = "sliderMarketing";
            this.sliderMarketing.Size = new System.Drawing.Size(168, 105);
            this.sliderMarketing.TabIndex = 74;
            this.sliderMarketing.Load += new System.EventHandler(this.sliderMarketing_Load);
            this.sliderMarketing.Click += new System.EventHandler(this.sliderMarketing_Click);
            // 
            // OrderStartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.btnFeedback);
            this.Controls.Add(this.pnlAccount2);
            this.Controls.Add(this.btnQF);
            this.Controls.Add(this.btnTA);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.picBoxLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.sliderMarketing);
            this.Controls.Add(this.lblSignUp);
            this.Controls.Add(this.lblHolderName);
            this.Controls.Add(this.llbAccountNO);
            this.Controls.Add(this.picIconArrow);
            this.Controls.Add(this.picIconAccount);
            this.Controls.Add(this.picMenu);
            this.Controls.Add(this.btnRemoteReport);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnTable);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btWebOrder);
            this.Controls.Add(this.btnSmsBlocker);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbStaff);
            this.Controls.Add(this.btnDrawControl);
            this.Controls.Add(this.pnPrinter);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnPayOrder);
            this.Controls.Add(this.btnGoogleMap);
            this.Controls.Add(this.btnDriver);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.gbWeb);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.BtnLoadOrder);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderStartForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderStartForm_FormClosed);
            this.Load += new System.EventHandler(this.OrderTypeFormLoad);
            this.Click += new System.EventHandler(this.OrderStartForm_Click);
            this.gbWeb.ResumeLayout(false);
            this.gbPrint.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlAccount2.ResumeLayout(false);
            this.pnlAccount2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button BtnLoadOrder;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.GroupBox gbWeb;
        private System.Windows.Forms.Label lbWeb;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnDriver;
        private System.Windows.Forms.Button btnPayOrder;
        private System.Windows.Forms.Button btnGoogleMap;
        private System.Windows.Forms.Button btnWeb;
        private System.Windows.Forms.GroupBox gbPrint;
        private System.Windows.Forms.Label lbPrint;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.FlowLayoutPanel pnPrinter;
        private System.Windows.Forms.Button btnDrawControl;
        private System.Windows.Forms.Label lbStaff;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Button btnSmsBlocker;
        private System.Windows.Forms.Button btWebOrder;
        private System.Windows.Forms.Label lbStatu;
        private System.Windows.Forms.Label lbStatu1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbOnlineStatu1;
        private System.Windows.Forms.Label lbOnlineStatu;
        private System.Windows.Forms.Button btEmail;
        private System.Windows.Forms.Button btnTable;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lbrefund;
        private System.Windows.Forms.Button btn_Refund;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnRemoteReport;
        private System.Windows.Forms.LinkLabel llbAccountNO;
        private System.Windows.Forms.Label lblHolderName;
        private System.Windows.Forms.LinkLabel lblSignUp;
        private System.Windows.Forms.PictureBox picIconAccount;
        private System.Windows.Forms.PictureBox picIconArrow;
        private System.Windows.Forms.PictureBox picMenu;
        private EposControl.SliderControl sliderMarketing;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Button btRecharge;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnTA;
        private System.Windows.Forms.Button btnQF;
        private System.Windows.Forms.Panel pnlAccount2;
        private System.Windows.Forms.LinkLabel lblWaiterApp;
        private System.Windows.Forms.LinkLabel lblOrderConfirmation;
        private System.Windows.Forms.LinkLabel lblAccountNO2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lblDelivery;
        private System.Windows.Forms.LinkLabel lblStoreLocate;
        private System.Windows.Forms.LinkLabel lblMarketing;
        private System.Windows.Forms.LinkLabel lblBankAccount;
        private System.Windows.Forms.LinkLabel lblOnlineOrder;
        private System.Windows.Forms.LinkLabel lblShopInfo;
        private System.Windows.Forms.LinkLabel lblAccountInfo;
        private System.Windows.Forms.PictureBox picIconArrow2;
        private System.Windows.Forms.Button btnFeedback;
    }
}
