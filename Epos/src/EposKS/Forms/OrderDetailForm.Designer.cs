namespace EposKS.Forms
{
    partial class OrderDetailForm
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
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbOrderDetail = new System.Windows.Forms.GroupBox();
            this.lblTime = new System.Windows.Forms.Label();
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
            this.gbMenu = new System.Windows.Forms.GroupBox();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.col_Index = new System.Windows.Forms.ColumnHeader();
            this.col_QTY = new System.Windows.Forms.ColumnHeader();
            this.col_Dish = new System.Windows.Forms.ColumnHeader();
            this.col_Price = new System.Windows.Forms.ColumnHeader();
            this.col_Cost = new System.Windows.Forms.ColumnHeader();
            this.col_Statu = new System.Windows.Forms.ColumnHeader();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnAllDone = new System.Windows.Forms.Button();
            this.time_order = new System.Windows.Forms.Timer(this.components);
            this.gbOrderDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(886, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 45);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbOrderDetail
            // 
            this.gbOrderDetail.Controls.Add(this.lblTime);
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
            this.gbOrderDetail.Location = new System.Drawing.Point(12, 12);
            this.gbOrderDetail.Name = "gbOrderDetail";
            this.gbOrderDetail.Size = new System.Drawing.Size(831, 173);
            this.gbOrderDetail.TabIndex = 23;
            this.gbOrderDetail.TabStop = false;
            this.gbOrderDetail.Text = "Order Detail";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblTime.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.Location = new System.Drawing.Point(709, 117);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(106, 24);
            this.lblTime.TabIndex = 52;
            this.lblTime.Text = "10:05:01";
            // 
            // lbPosName
            // 
            this.lbPosName.AutoSize = true;
            this.lbPosName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPosName.Location = new System.Drawing.Point(89, 87);
            this.lbPosName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbPosName.Name = "lbPosName";
            this.lbPosName.Size = new System.Drawing.Size(0, 12);
            this.lbPosName.TabIndex = 22;
            // 
            // lbPosName1
            // 
            this.lbPosName1.AutoSize = true;
            this.lbPosName1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPosName1.Location = new System.Drawing.Point(13, 87);
            this.lbPosName1.Name = "lbPosName1";
            this.lbPosName1.Size = new System.Drawing.Size(59, 12);
            this.lbPosName1.TabIndex = 21;
            this.lbPosName1.Text = "Pos Name:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(740, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(89, 113);
            this.lbName.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 12);
            this.lbName.TabIndex = 19;
            // 
            // lbName1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName1.Location = new System.Drawing.Point(13, 113);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(41, 12);
            this.lbName1.TabIndex = 18;
            this.lbName1.Text = "Name :";
            // 
            // lbRefenceNumber
            // 
            this.lbRefenceNumber.AutoSize = true;
            this.lbRefenceNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefenceNumber.Location = new System.Drawing.Point(444, 113);
            this.lbRefenceNumber.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbRefenceNumber.Name = "lbRefenceNumber";
            this.lbRefenceNumber.Size = new System.Drawing.Size(0, 12);
            this.lbRefenceNumber.TabIndex = 17;
            // 
            // lbRefenceNumber1
            // 
            this.lbRefenceNumber1.AutoSize = true;
            this.lbRefenceNumber1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRefenceNumber1.Location = new System.Drawing.Point(339, 113);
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
            this.lbReadyTime.Location = new System.Drawing.Point(89, 61);
            this.lbReadyTime.MaximumSize = new System.Drawing.Size(135, 12);
            this.lbReadyTime.Name = "lbReadyTime";
            this.lbReadyTime.Size = new System.Drawing.Size(0, 12);
            this.lbReadyTime.TabIndex = 9;
            // 
            // lbReadyTime1
            // 
            this.lbReadyTime1.AutoSize = true;
            this.lbReadyTime1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReadyTime1.Location = new System.Drawing.Point(13, 61);
            this.lbReadyTime1.Name = "lbReadyTime1";
            this.lbReadyTime1.Size = new System.Drawing.Size(71, 12);
            this.lbReadyTime1.TabIndex = 8;
            this.lbReadyTime1.Text = "Ready Time:";
            // 
            // lbServiceAmount
            // 
            this.lbServiceAmount.AutoSize = true;
            this.lbServiceAmount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServiceAmount.Location = new System.Drawing.Point(444, 61);
            this.lbServiceAmount.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbServiceAmount.Name = "lbServiceAmount";
            this.lbServiceAmount.Size = new System.Drawing.Size(0, 12);
            this.lbServiceAmount.TabIndex = 7;
            // 
            // lbServiceAmount1
            // 
            this.lbServiceAmount1.AutoSize = true;
            this.lbServiceAmount1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServiceAmount1.Location = new System.Drawing.Point(339, 61);
            this.lbServiceAmount1.Name = "lbServiceAmount1";
            this.lbServiceAmount1.Size = new System.Drawing.Size(95, 12);
            this.lbServiceAmount1.TabIndex = 6;
            this.lbServiceAmount1.Text = "Service Amount:";
            // 
            // lbDeliveryCharge
            // 
            this.lbDeliveryCharge.AutoSize = true;
            this.lbDeliveryCharge.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryCharge.Location = new System.Drawing.Point(444, 87);
            this.lbDeliveryCharge.MaximumSize = new System.Drawing.Size(50, 12);
            this.lbDeliveryCharge.Name = "lbDeliveryCharge";
            this.lbDeliveryCharge.Size = new System.Drawing.Size(0, 12);
            this.lbDeliveryCharge.TabIndex = 5;
            // 
            // lbDeliveryCharge1
            // 
            this.lbDeliveryCharge1.AutoSize = true;
            this.lbDeliveryCharge1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryCharge1.Location = new System.Drawing.Point(339, 87);
            this.lbDeliveryCharge1.Name = "lbDeliveryCharge1";
            this.lbDeliveryCharge1.Size = new System.Drawing.Size(101, 12);
            this.lbDeliveryCharge1.TabIndex = 4;
            this.lbDeliveryCharge1.Text = "Delivery Charge:";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddress.Location = new System.Drawing.Point(89, 139);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(0, 12);
            this.lbAddress.TabIndex = 3;
            // 
            // lbAddress1
            // 
            this.lbAddress1.AutoSize = true;
            this.lbAddress1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddress1.Location = new System.Drawing.Point(13, 139);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(59, 12);
            this.lbAddress1.TabIndex = 2;
            this.lbAddress1.Text = "Address :";
            // 
            // gbMenu
            // 
            this.gbMenu.Controls.Add(this.lvMenu);
            this.gbMenu.Location = new System.Drawing.Point(12, 191);
            this.gbMenu.Name = "gbMenu";
            this.gbMenu.Size = new System.Drawing.Size(831, 537);
            this.gbMenu.TabIndex = 24;
            this.gbMenu.TabStop = false;
            // 
            // lvMenu
            // 
            this.lvMenu.BigSize = true;
            this.lvMenu.Location = new System.Drawing.Point(15, 20);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(800, 511);
            this.lvMenu.TabIndex = 23;
            // 
            // col_Index
            // 
            this.col_Index.Text = "";
            this.col_Index.Width = 0;
            // 
            // col_QTY
            // 
            this.col_QTY.Text = "QTY";
            this.col_QTY.Width = 55;
            // 
            // col_Dish
            // 
            this.col_Dish.Text = "Product Name";
            this.col_Dish.Width = 700;
            // 
            // col_Price
            // 
            this.col_Price.Text = "PRICE";
            this.col_Price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_Price.Width = 0;
            // 
            // col_Cost
            // 
            this.col_Cost.Text = "COST";
            this.col_Cost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_Cost.Width = 0;
            // 
            // col_Statu
            // 
            this.col_Statu.Text = "Status";
            this.col_Statu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_Statu.Width = 90;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(886, 73);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(92, 50);
            this.btnUp.TabIndex = 25;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(886, 129);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(92, 50);
            this.btnDown.TabIndex = 25;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnAllDone
            // 
            this.btnAllDone.Location = new System.Drawing.Point(886, 185);
            this.btnAllDone.Name = "btnAllDone";
            this.btnAllDone.Size = new System.Drawing.Size(92, 50);
            this.btnAllDone.TabIndex = 25;
            this.btnAllDone.Text = "All Done";
            this.btnAllDone.UseVisualStyleBackColor = true;
            this.btnAllDone.Click += new System.EventHandler(this.btnAllDone_Click);
            // 
            // time_order
            // 
            this.time_order.Interval = 1000;
            this.time_order.Tick += new System.EventHandler(this.time_order_Tick);
            // 
            // OrderDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.ControlBox = false;
            this.Controls.Add(this.btnAllDone);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.gbMenu);
            this.Controls.Add(this.gbOrderDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OrderDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.gbOrderDetail.ResumeLayout(false);
            this.gbOrderDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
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
        private System.Windows.Forms.GroupBox gbMenu;
        private EposControl.ShowMenuControl lvMenu;
        private System.Windows.Forms.ColumnHeader col_Index;
        private System.Windows.Forms.ColumnHeader col_QTY;
        private System.Windows.Forms.ColumnHeader col_Dish;
        private System.Windows.Forms.ColumnHeader col_Price;
        private System.Windows.Forms.ColumnHeader col_Cost;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnAllDone;
        private System.Windows.Forms.ColumnHeader col_Statu;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Timer time_order;
    }
}
