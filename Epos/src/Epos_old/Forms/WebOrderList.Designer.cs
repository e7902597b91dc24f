namespace Epos_old.Forms
{
    partial class WebOrderList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.flpOrderList = new System.Windows.Forms.FlowLayoutPanel();
            this.webOrderControl1 = new EposControl.WebOrderControl();
            this.webOrderControl2 = new EposControl.WebOrderControl();
            this.webOrderControl3 = new EposControl.WebOrderControl();
            this.webOrderControl4 = new EposControl.WebOrderControl();
            this.webOrderControl5 = new EposControl.WebOrderControl();
            this.webOrderControl6 = new EposControl.WebOrderControl();
            this.webOrderControl7 = new EposControl.WebOrderControl();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTableNo = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeType = new System.Windows.Forms.Label();
            this.lblRequest = new System.Windows.Forms.Label();
            this.lblRequestTitle = new System.Windows.Forms.Label();
            this.lblTraceNum = new System.Windows.Forms.Label();
            this.lblTraceNumTitle = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPaidStatu = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbCouponDetail = new System.Windows.Forms.GroupBox();
            this.lblCouponDetail = new System.Windows.Forms.Label();
            this.pbOrderType = new System.Windows.Forms.PictureBox();
            this.flpOrderList.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbCouponDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrderType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(929, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 45);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flpOrderList
            // 
            this.flpOrderList.Controls.Add(this.webOrderControl1);
            this.flpOrderList.Controls.Add(this.webOrderControl2);
            this.flpOrderList.Controls.Add(this.webOrderControl3);
            this.flpOrderList.Controls.Add(this.webOrderControl4);
            this.flpOrderList.Controls.Add(this.webOrderControl5);
            this.flpOrderList.Controls.Add(this.webOrderControl6);
            this.flpOrderList.Controls.Add(this.webOrderControl7);
            this.flpOrderList.Location = new System.Drawing.Point(399, 69);
            this.flpOrderList.Name = "flpOrderList";
            this.flpOrderList.Size = new System.Drawing.Size(616, 693);
            this.flpOrderList.TabIndex = 3;
            // 
            // webOrderControl1
            // 
            this.webOrderControl1.BackColor = System.Drawing.Color.White;
            this.webOrderControl1.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl1.Location = new System.Drawing.Point(4, 4);
            this.webOrderControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl1.Model = null;
            this.webOrderControl1.Name = "webOrderControl1";
            this.webOrderControl1.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl1.TabIndex = 0;
            this.webOrderControl1.Visible = false;
            this.webOrderControl1.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl2
            // 
            this.webOrderControl2.BackColor = System.Drawing.Color.White;
            this.webOrderControl2.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl2.Location = new System.Drawing.Point(4, 105);
            this.webOrderControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl2.Model = null;
            this.webOrderControl2.Name = "webOrderControl2";
            this.webOrderControl2.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl2.TabIndex = 1;
            this.webOrderControl2.Visible = false;
            this.webOrderControl2.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl3
            // 
            this.webOrderControl3.BackColor = System.Drawing.Color.White;
            this.webOrderControl3.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl3.Location = new System.Drawing.Point(4, 206);
            this.webOrderControl3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl3.Model = null;
            this.webOrderControl3.Name = "webOrderControl3";
            this.webOrderControl3.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl3.TabIndex = 2;
            this.webOrderControl3.Visible = false;
            this.webOrderControl3.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl4
            // 
            this.webOrderControl4.BackColor = System.Drawing.Color.White;
            this.webOrderControl4.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl4.Location = new System.Drawing.Point(4, 307);
            this.webOrderControl4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl4.Model = null;
            this.webOrderControl4.Name = "webOrderControl4";
            this.webOrderControl4.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl4.TabIndex = 3;
            this.webOrderControl4.Visible = false;
            this.webOrderControl4.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl5
            // 
            this.webOrderControl5.BackColor = System.Drawing.Color.White;
            this.webOrderControl5.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl5.Location = new System.Drawing.Point(4, 408);
            this.webOrderControl5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl5.Model = null;
            this.webOrderControl5.Name = "webOrderControl5";
            this.webOrderControl5.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl5.TabIndex = 4;
            this.webOrderControl5.Visible = false;
            this.webOrderControl5.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl6
            // 
            this.webOrderControl6.BackColor = System.Drawing.Color.White;
            this.webOrderControl6.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl6.Location = new System.Drawing.Point(4, 509);
            this.webOrderControl6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl6.Model = null;
            this.webOrderControl6.Name = "webOrderControl6";
            this.webOrderControl6.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl6.TabIndex = 5;
            this.webOrderControl6.Visible = false;
            this.webOrderControl6.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // webOrderControl7
            // 
            this.webOrderControl7.BackColor = System.Drawing.Color.White;
            this.webOrderControl7.BgColor = System.Drawing.Color.Empty;
            this.webOrderControl7.Location = new System.Drawing.Point(4, 610);
            this.webOrderControl7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.webOrderControl7.Model = null;
            this.webOrderControl7.Name = "webOrderControl7";
            this.webOrderControl7.Size = new System.Drawing.Size(616, 93);
            this.webOrderControl7.TabIndex = 6;
            this.webOrderControl7.Visible = false;
            this.webOrderControl7.Click += new System.EventHandler(this.WebOrderControl_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(399, 7);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(80, 50);
            this.btnPrev.TabIndex = 10;
            this.btnPrev.Text = "Prev Page";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(503, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 50);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = "Next Page";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lvMenu);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 355);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(396, 407);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(4, 4);
            this.lvMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(387, 399);
            this.lvMenu.TabIndex = 1;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.Green;
            this.btnAccept.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAccept.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAccept.Location = new System.Drawing.Point(1, 237);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(161, 45);
            this.btnAccept.TabIndex = 12;
            this.btnAccept.Text = "Accept & print";
            this.btnAccept.UseMnemonic = false;
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Green;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnEdit.Location = new System.Drawing.Point(168, 237);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(98, 45);
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnReject
            // 
            this.btnReject.BackColor = System.Drawing.Color.Red;
            this.btnReject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReject.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnReject.Location = new System.Drawing.Point(315, 237);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(77, 45);
            this.btnReject.TabIndex = 14;
            this.btnReject.Text = "Reject";
            this.btnReject.UseVisualStyleBackColor = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTableNo);
            this.groupBox1.Controls.Add(this.lblTime);
            this.groupBox1.Controls.Add(this.lblTimeType);
            this.groupBox1.Controls.Add(this.lblRequest);
            this.groupBox1.Controls.Add(this.lblRequestTitle);
            this.groupBox1.Controls.Add(this.lblTraceNum);
            this.groupBox1.Controls.Add(this.lblTraceNumTitle);
            this.groupBox1.Controls.Add(this.lblAddress);
            this.groupBox1.Controls.Add(this.lblPhone);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.pbOrderType);
            this.groupBox1.Controls.Add(this.lblPaidStatu);
            this.groupBox1.Location = new System.Drawing.Point(5, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 236);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // lblTableNo
            // 
            this.lblTableNo.AutoSize = true;
            this.lblTableNo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTableNo.ForeColor = System.Drawing.Color.Red;
            this.lblTableNo.Location = new System.Drawing.Point(264, 147);
            this.lblTableNo.Name = "lblTableNo";
            this.lblTableNo.Size = new System.Drawing.Size(78, 17);
            this.lblTableNo.TabIndex = 54;
            this.lblTableNo.Text = "Table 1";
            this.lblTableNo.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.Location = new System.Drawing.Point(139, 45);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(165, 22);
            this.lblTime.TabIndex = 52;
            this.lblTime.Text = "ASAP";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeType
            // 
            this.lblTimeType.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeType.ForeColor = System.Drawing.Color.Gray;
            this.lblTimeType.Location = new System.Drawing.Point(135, 17);
            this.lblTimeType.Name = "lblTimeType";
            this.lblTimeType.Size = new System.Drawing.Size(169, 25);
            this.lblTimeType.TabIndex = 51;
            this.lblTimeType.Text = "Collection Time";
            this.lblTimeType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRequest
            // 
            this.lblRequest.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRequest.ForeColor = System.Drawing.Color.FromArgb(0, 0, 58);
            this.lblRequest.Location = new System.Drawing.Point(13, 184);
            this.lblRequest.Name = "lblRequest";
            this.lblRequest.Size = new System.Drawing.Size(369, 49);
            this.lblRequest.TabIndex = 50;
            this.lblRequest.Text = "1 Sample Street, Exampletown 1 Sample Street, Exampletown";
            // 
            // lblRequestTitle
            // 
            this.lblRequestTitle.AutoSize = true;
            this.lblRequestTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblRequestTitle.Location = new System.Drawing.Point(13, 166);
            this.lblRequestTitle.Name = "lblRequestTitle";
            this.lblRequestTitle.Size = new System.Drawing.Size(135, 15);
            this.lblRequestTitle.TabIndex = 49;
            this.lblRequestTitle.Text = "Special Request:";
            // 
            // lblTraceNum
            // 
            this.lblTraceNum.AutoSize = true;
            this.lblTraceNum.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTraceNum.Location = new System.Drawing.Point(71, 148);
            this.lblTraceNum.Name = "lblTraceNum";
            this.lblTraceNum.Size = new System.Drawing.Size(179, 17);
            this.lblTraceNum.TabIndex = 48;
            this.lblTraceNum.Text = "1710-2615-1521-0169";
            // 
            // lblTraceNumTitle
            // 
            this.lblTraceNumTitle.AutoSize = true;
            this.lblTraceNumTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTraceNumTitle.Location = new System.Drawing.Point(13, 150);
            this.lblTraceNumTitle.Name = "lblTraceNumTitle";
            this.lblTraceNumTitle.Size = new System.Drawing.Size(79, 15);
            this.lblTraceNumTitle.TabIndex = 47;
            this.lblTraceNumTitle.Text = "Tracking#";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(0, 0, 58);
            this.lblAddress.Location = new System.Drawing.Point(12, 92);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(370, 56);
            this.lblAddress.TabIndex = 46;
            this.lblAddress.Text = "Sample House 1 Example Road Sampletown Exampleshire AB1 2CD";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPhone.Location = new System.Drawing.Point(12, 71);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(149, 20);
            this.lblPhone.TabIndex = 45;
            this.lblPhone.Text = "00000000000000";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(13, 49);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 20);
            this.lblName.TabIndex = 44;
            this.lblName.Text = "Jane Doe";
            // 
            // lblPaidStatu
            // 
            this.lblPaidStatu.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPaidStatu.ForeColor = System.Drawing.Color.Red;
            this.lblPaidStatu.Location = new System.Drawing.Point(6, 15);
            this.lblPaidStatu.Name = "lblPaidStatu";
            this.lblPaidStatu.Size = new System.Drawing.Size(102, 27);
            this.lblPaidStatu.TabIndex = 42;
            this.lblPaidStatu.Text = "Unpaid";
            this.lblPaidStatu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gbCouponDetail
            // 
            this.gbCouponDetail.Controls.Add(this.lblCouponDetail);
            this.gbCouponDetail.Location = new System.Drawing.Point(1, 283);
            this.gbCouponDetail.Name = "gbCouponDetail";
            this.gbCouponDetail.Size = new System.Drawing.Size(390, 70);
            this.gbCouponDetail.TabIndex = 31;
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
            // pbOrderType
            // 
            this.pbOrderType.Location = new System.Drawing.Point(322, 12);
            this.pbOrderType.Name = "pbOrderType";
            this.pbOrderType.Size = new System.Drawing.Size(60, 52);
            this.pbOrderType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOrderType.TabIndex = 43;
            this.pbOrderType.TabStop = false;
            // 
            // WebOrderList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.gbCouponDetail);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.flpOrderList);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebOrderList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WebOrderList_FormClosed);
            this.Load += new System.EventHandler(this.WebOrderList_Load);
            this.flpOrderList.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbCouponDetail.ResumeLayout(false);
            this.gbCouponDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrderType)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flpOrderList;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private EposControl.ShowMenuControl lvMenu;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPaidStatu;
        private System.Windows.Forms.PictureBox pbOrderType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTraceNumTitle;
        private System.Windows.Forms.Label lblTraceNum;
        private System.Windows.Forms.Label lblRequestTitle;
        private System.Windows.Forms.Label lblRequest;
        private System.Windows.Forms.Label lblTimeType;
        private System.Windows.Forms.Label lblTime;
        private EposControl.WebOrderControl webOrderControl1;
        private EposControl.WebOrderControl webOrderControl2;
        private EposControl.WebOrderControl webOrderControl3;
        private EposControl.WebOrderControl webOrderControl4;
        private EposControl.WebOrderControl webOrderControl5;
        private EposControl.WebOrderControl webOrderControl6;
        private EposControl.WebOrderControl webOrderControl7;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTableNo;
        private System.Windows.Forms.GroupBox gbCouponDetail;
        private System.Windows.Forms.Label lblCouponDetail;
    }
}
