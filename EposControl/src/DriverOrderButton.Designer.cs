namespace EposControl
{
    partial class DriverOrderButton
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
            this.btnBase = new System.Windows.Forms.Button();
            this.lbOrderNumber = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbCdc = new System.Windows.Forms.Label();
            this.lbSdc = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbStatu = new System.Windows.Forms.Label();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.lbPay = new System.Windows.Forms.Label();
            this.lbCost = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBase
            // 
            this.btnBase.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBase.Location = new System.Drawing.Point(0, 0);
            this.btnBase.Margin = new System.Windows.Forms.Padding(0);
            this.btnBase.Name = "btnBase";
            this.btnBase.Size = new System.Drawing.Size(200, 100);
            this.btnBase.TabIndex = 0;
            this.btnBase.UseVisualStyleBackColor = false;
            this.btnBase.Click += new System.EventHandler(this.DriverOrderButtonClick);
            // 
            // lbOrderNumber
            // 
            this.lbOrderNumber.AutoSize = true;
            this.lbOrderNumber.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbOrderNumber.Font = new System.Drawing.Font("Arial", 14F);
            this.lbOrderNumber.Location = new System.Drawing.Point(12, 8);
            this.lbOrderNumber.Name = "lbOrderNumber";
            this.lbOrderNumber.Size = new System.Drawing.Size(68, 22);
            this.lbOrderNumber.TabIndex = 1;
            this.lbOrderNumber.Text = "D0001";
            this.lbOrderNumber.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbOrderNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbOrderNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbAddress
            // 
            this.lbAddress.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress.Location = new System.Drawing.Point(10, 32);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(180, 16);
            this.lbAddress.TabIndex = 2;
            this.lbAddress.Text = "Address";
            this.lbAddress.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbCdc
            // 
            this.lbCdc.AutoSize = true;
            this.lbCdc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbCdc.Font = new System.Drawing.Font("Arial", 9F);
            this.lbCdc.Location = new System.Drawing.Point(10, 76);
            this.lbCdc.Name = "lbCdc";
            this.lbCdc.Size = new System.Drawing.Size(50, 15);
            this.lbCdc.TabIndex = 3;
            this.lbCdc.Text = "CDC**: ";
            this.lbCdc.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbCdc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbCdc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbSdc
            // 
            this.lbSdc.AutoSize = true;
            this.lbSdc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbSdc.Font = new System.Drawing.Font("Arial", 9F);
            this.lbSdc.Location = new System.Drawing.Point(96, 76);
            this.lbSdc.Name = "lbSdc";
            this.lbSdc.Size = new System.Drawing.Size(49, 15);
            this.lbSdc.TabIndex = 4;
            this.lbSdc.Text = "SDC**: ";
            this.lbSdc.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbSdc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbSdc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lbTime.Location = new System.Drawing.Point(9, 62);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(41, 15);
            this.lbTime.TabIndex = 5;
            this.lbTime.Text = "Time :";
            this.lbTime.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbStatu
            // 
            this.lbStatu.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbStatu.Font = new System.Drawing.Font("Arial", 9F);
            this.lbStatu.Location = new System.Drawing.Point(89, 14);
            this.lbStatu.Name = "lbStatu";
            this.lbStatu.Size = new System.Drawing.Size(104, 14);
            this.lbStatu.TabIndex = 6;
            this.lbStatu.Text = "Statu";
            this.lbStatu.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbStatu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbStatu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbCustomer.Font = new System.Drawing.Font("Arial", 9F);
            this.lbCustomer.Location = new System.Drawing.Point(96, 60);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(0, 15);
            this.lbCustomer.TabIndex = 7;
            this.lbCustomer.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbCustomer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbCustomer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbPay
            // 
            this.lbPay.Location = new System.Drawing.Point(80, 8);
            this.lbPay.Name = "lbPay";
            this.lbPay.Size = new System.Drawing.Size(10, 23);
            this.lbPay.TabIndex = 8;
            this.lbPay.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbPay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbPay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbCost
            // 
            this.lbCost.AutoSize = true;
            this.lbCost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCost.Location = new System.Drawing.Point(10, 48);
            this.lbCost.Name = "lbCost";
            this.lbCost.Size = new System.Drawing.Size(39, 15);
            this.lbCost.TabIndex = 9;
            this.lbCost.Text = "Cost: ";
            this.lbCost.Click += new System.EventHandler(this.DriverOrderButtonClick);
            this.lbCost.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbCost.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // DriverOrderButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbCost);
            this.Controls.Add(this.lbPay);
            this.Controls.Add(this.lbCustomer);
            this.Controls.Add(this.lbStatu);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbSdc);
            this.Controls.Add(this.lbCdc);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbOrderNumber);
            this.Controls.Add(this.btnBase);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DriverOrderButton";
            this.Size = new System.Drawing.Size(200, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnBase;
        private System.Windows.Forms.Label lbOrderNumber;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbCdc;
        private System.Windows.Forms.Label lbSdc;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbStatu;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.Label lbPay;
        private System.Windows.Forms.Label lbCost;
    }
}
