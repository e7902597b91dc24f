namespace Epos_DS.Forms
{
    partial class DriverStationReportForm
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flpOrders = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flpDriver = new System.Windows.Forms.FlowLayoutPanel();
            this.flpSelectOrders = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtnAllDriver = new System.Windows.Forms.RadioButton();
            this.rBtnTodayDriver = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDetailedReport = new System.Windows.Forms.Button();
            this.BtnDriverPayInFull = new System.Windows.Forms.Button();
            this.BtnPrintReport = new System.Windows.Forms.Button();
            this.lvBill = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.BtnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbPay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lbPage = new System.Windows.Forms.Label();
            this.lbPrev = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbAll = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flpOrders);
            this.groupBox1.Location = new System.Drawing.Point(8, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 264);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Undelivery Order";
            // 
            // flpOrders
            // 
            this.flpOrders.AutoScroll = true;
            this.flpOrders.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOrders.Location = new System.Drawing.Point(7, 24);
            this.flpOrders.Margin = new System.Windows.Forms.Padding(1);
            this.flpOrders.Name = "flpOrders";
            this.flpOrders.Size = new System.Drawing.Size(600, 233);
            this.flpOrders.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flpDriver);
            this.groupBox2.Controls.Add(this.flpSelectOrders);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Location = new System.Drawing.Point(8, 280);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(621, 468);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Driver And Driver's Order";
            // 
            // flpDriver
            // 
            this.flpDriver.AutoScroll = true;
            this.flpDriver.Location = new System.Drawing.Point(7, 99);
            this.flpDriver.Name = "flpDriver";
            this.flpDriver.Size = new System.Drawing.Size(177, 354);
            this.flpDriver.TabIndex = 10;
            // 
            // flpSelectOrders
            // 
            this.flpSelectOrders.AutoScroll = true;
            this.flpSelectOrders.Location = new System.Drawing.Point(190, 31);
            this.flpSelectOrders.Name = "flpSelectOrders";
            this.flpSelectOrders.Size = new System.Drawing.Size(425, 423);
            this.flpSelectOrders.TabIndex = 9;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbtnAllDriver);
            this.groupBox4.Controls.Add(this.rBtnTodayDriver);
            this.groupBox4.Location = new System.Drawing.Point(7, 26);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(177, 66);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            // 
            // rbtnAllDriver
            // 
            this.rbtnAllDriver.AutoSize = true;
            this.rbtnAllDriver.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtnAllDriver.Location = new System.Drawing.Point(6, 13);
            this.rbtnAllDriver.Name = "rbtnAllDriver";
            this.rbtnAllDriver.Size = new System.Drawing.Size(129, 21);
            this.rbtnAllDriver.TabIndex = 6;
            this.rbtnAllDriver.Text = "All Driver";
            this.rbtnAllDriver.UseVisualStyleBackColor = true;
            this.rbtnAllDriver.CheckedChanged += new System.EventHandler(this.RbtnAllDriverCheckedChanged);
            // 
            // rBtnTodayDriver
            // 
            this.rBtnTodayDriver.AutoSize = true;
            this.rBtnTodayDriver.Checked = true;
            this.rBtnTodayDriver.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rBtnTodayDriver.Location = new System.Drawing.Point(6, 37);
            this.rBtnTodayDriver.Name = "rBtnTodayDriver";
            this.rBtnTodayDriver.Size = new System.Drawing.Size(169, 21);
            this.rBtnTodayDriver.TabIndex = 7;
            this.rBtnTodayDriver.TabStop = true;
            this.rBtnTodayDriver.Text = "Today's Driver";
            this.rBtnTodayDriver.UseVisualStyleBackColor = true;
            this.rBtnTodayDriver.CheckedChanged += new System.EventHandler(this.RbtnAllDriverCheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDetailedReport);
            this.groupBox3.Controls.Add(this.BtnDriverPayInFull);
            this.groupBox3.Controls.Add(this.BtnPrintReport);
            this.groupBox3.Controls.Add(this.lvBill);
            this.groupBox3.Location = new System.Drawing.Point(637, 118);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 630);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // btnDetailedReport
            // 
            this.btnDetailedReport.Location = new System.Drawing.Point(65, 422);
            this.btnDetailedReport.Name = "btnDetailedReport";
            this.btnDetailedReport.Size = new System.Drawing.Size(200, 85);
            this.btnDetailedReport.TabIndex = 5;
            this.btnDetailedReport.Text = "Print Report and check out";
            this.btnDetailedReport.UseVisualStyleBackColor = true;
            this.btnDetailedReport.Click += new System.EventHandler(this.BtnDetailedReportClick);
            // 
            // BtnDriverPayInFull
            // 
            this.BtnDriverPayInFull.Location = new System.Drawing.Point(65, 513);
            this.BtnDriverPayInFull.Name = "BtnDriverPayInFull";
            this.BtnDriverPayInFull.Size = new System.Drawing.Size(200, 85);
            this.BtnDriverPayInFull.TabIndex = 4;
            this.BtnDriverPayInFull.Text = "Driver Pay In Full";
            this.BtnDriverPayInFull.UseVisualStyleBackColor = true;
            this.BtnDriverPayInFull.Click += new System.EventHandler(this.BtnDriverPayInFullClick);
            // 
            // BtnPrintReport
            // 
            this.BtnPrintReport.Location = new System.Drawing.Point(65, 331);
            this.BtnPrintReport.Name = "BtnPrintReport";
            this.BtnPrintReport.Size = new System.Drawing.Size(200, 85);
            this.BtnPrintReport.TabIndex = 3;
            this.BtnPrintReport.Text = "Print Report";
            this.BtnPrintReport.UseVisualStyleBackColor = true;
            this.BtnPrintReport.Click += new System.EventHandler(this.BtnPrintReportClick);
            // 
            // lvBill
            // 
            this.lvBill.BackColor = System.Drawing.Color.LightGray;
            this.lvBill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvBill.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvBill.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvBill.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvBill.Location = new System.Drawing.Point(3, 24);
            this.lvBill.Margin = new System.Windows.Forms.Padding(4);
            this.lvBill.Name = "lvBill";
            this.lvBill.Size = new System.Drawing.Size(369, 302);
            this.lvBill.TabIndex = 2;
            this.lvBill.UseCompatibleStateImageBehavior = false;
            this.lvBill.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 80;
            // 
            // BtnClose
            // 
            this.BtnClose.AutoSize = true;
            this.BtnClose.BackColor = System.Drawing.Color.Red;
            this.BtnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BtnClose.Location = new System.Drawing.Point(840, 7);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(4);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(163, 61);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(741, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(336, 21);
            this.label3.TabIndex = 58;
            this.label3.Text = "CDC** = Customer Paid Delivery Charge";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(741, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 16);
            this.label1.TabIndex = 59;
            this.label1.Text = "SDC** = Shop Paid Delivery Charge";
            // 
            // lbPay
            // 
            this.lbPay.BackColor = System.Drawing.Color.Red;
            this.lbPay.Location = new System.Drawing.Point(765, 9);
            this.lbPay.Name = "lbPay";
            this.lbPay.Size = new System.Drawing.Size(10, 23);
            this.lbPay.TabIndex = 60;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LimeGreen;
            this.label2.Location = new System.Drawing.Point(765, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 23);
            this.label2.TabIndex = 61;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(781, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 21);
            this.label4.TabIndex = 62;
            this.label4.Text = "Unpaid";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(781, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 21);
            this.label5.TabIndex = 63;
            this.label5.Text = "Paid";
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(635, 15);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(88, 40);
            this.btnPrev.TabIndex = 64;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(635, 77);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(88, 40);
            this.btnNext.TabIndex = 65;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // lbPage
            // 
            this.lbPage.AutoSize = true;
            this.lbPage.Location = new System.Drawing.Point(637, 58);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(57, 21);
            this.lbPage.TabIndex = 66;
            this.lbPage.Text = "Page:";
            // 
            // lbPrev
            // 
            this.lbPrev.AutoSize = true;
            this.lbPrev.Location = new System.Drawing.Point(689, 58);
            this.lbPrev.Name = "lbPrev";
            this.lbPrev.Size = new System.Drawing.Size(20, 21);
            this.lbPrev.TabIndex = 67;
            this.lbPrev.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(711, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 21);
            this.label6.TabIndex = 68;
            this.label6.Text = "/";
            // 
            // lbAll
            // 
            this.lbAll.AutoSize = true;
            this.lbAll.Location = new System.Drawing.Point(730, 58);
            this.lbAll.Name = "lbAll";
            this.lbAll.Size = new System.Drawing.Size(20, 21);
            this.lbAll.TabIndex = 69;
            this.lbAll.Text = "0";
            // 
            // DriverStationReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.lbAll);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbPrev);
            this.Controls.Add(this.lbPage);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPay);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DriverStationReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BtnDriverPayInFull;
        private System.Windows.Forms.Button BtnPrintReport;
        private System.Windows.Forms.ListView lvBill;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.RadioButton rBtnTodayDriver;
        private System.Windows.Forms.RadioButton rbtnAllDriver;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpSelectOrders;
        private System.Windows.Forms.FlowLayoutPanel flpOrders;
        private System.Windows.Forms.FlowLayoutPanel flpDriver;
        private System.Windows.Forms.Button btnDetailedReport;
        private System.Windows.Forms.Label lbPay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lbPage;
        private System.Windows.Forms.Label lbPrev;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbAll;
    }
}
